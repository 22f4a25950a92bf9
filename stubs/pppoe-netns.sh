#!/bin/bash
# Makes ("up") or removes ("down") two network namespaces joined by a veth pair, so PPPoE discovery never
# reaches a real network: ia-ac, where Debian's pppoe-server answers on ia-ac0, and ia-client (adapter
# ia-cl0), where the program or the tests run. Needs root.
case "$1" in
up)
	ip netns add ia-ac && ip netns add ia-client || exit 1
	ip link add ia-cl0 netns ia-client type veth peer name ia-ac0 netns ia-ac
	for ns in ia-ac ia-client; do ip -n $ns link set lo up; done
	ip -n ia-ac link set ia-ac0 up
	ip -n ia-client link set ia-cl0 up
	;;
down)
	ip netns del ia-client
	ip netns del ia-ac
	;;
esac
