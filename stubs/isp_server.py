#!/usr/bin/env python3
"""Stand-in for the ISP's server: answers what MainForm and TestSpeedForm ask for, on 127.0.0.1 only.

Usage: isp_server.py PORT LOGFILE [DATAFILE]   (DATAFILE defaults to isp_data.txt beside this file)
Each request is logged as one line: its path and query. Values in the data file that start with "/"
are addresses on this server."""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORT, LOG = int(sys.argv[1]), sys.argv[2]
DATA = sys.argv[3] if len(sys.argv) > 3 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "isp_data.txt")
PARAMS = ["HOME", "COOL_SITE", "NOTICE", "AD", "ONLINE", "SAVE_USER_DIAL_ERROR", "SPEED_TEST", "PORTAL"]


def values():
    found = {}
    with open(DATA, encoding="utf-8") as data:
        for line in data:
            if "::" in line:
                key, value = line.strip().split("::", 1)
                found[key] = "http://127.0.0.1:%d%s" % (PORT, value) if value.startswith("/") else value
    return found


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        with open(LOG, "a", encoding="utf-8") as log:
            log.write(self.path + "\n")
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        action = query.get("action", [""])[0]
        found = values()
        ctype = "text/plain; charset=utf-8"
        if action == "Params":
            body = "".join("%s::%s\n" % (key, found[key]) for key in PARAMS).encode()
        elif action == "update":
            body = ("VERSION::%s\n" % found["VERSION"]).encode()
        elif url.path == "/sms":
            phone = query.get("phone", [""])[0]
            body = ("result='验证码已发送到手机%s，请查收短信';" % phone).encode("gbk")
            ctype = "text/plain; charset=gbk"
        elif url.path == "/speed.bin":
            body = bytes(4 * 1024 * 1024)
            ctype = "application/octet-stream"
        elif url.path.endswith(".html"):
            body = ("<html><body><h1>%s</h1></body></html>" % url.path[1:]).encode()
            ctype = "text/html; charset=utf-8"
        else:
            body = b"OK"
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        if url.query != "unsized":  # "?unsized": no length, the body ends when the connection closes
            self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
