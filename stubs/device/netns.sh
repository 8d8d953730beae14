#!/bin/sh
# Stand-in for the gateway device's network, for tests only: network namespaces with N
# stand-in devices (device.py) and one namespace for the program or a test. No traffic leaves
# them. Needs root and iproute2.
#
#   netns.sh up N [DIR]   N devices (default 2; odd Stellaris, even Tiva), images under DIR
#   netns.sh run CMD...   run CMD in the program's namespace
#   netns.sh down         stop the devices, remove the namespaces (also after a partial up)
#   netns.sh show         list the devices
#
# Namespace gwhost holds bridge br0 (10.77.0.1/24, default route) and the hosts file that maps
# this machine's name to 10.77.0.1; device i runs in namespace gwdev<i> on eth0 = 10.77.0.(i+1)
# (default route), veth peer gwv<i> is a port of br0. DIR (default $GW_DEVDIR or /tmp/gwdev)
# gets gwdev<i>/ with the images received and gwdev<i>.log.
set -eu
HOSTNS=gwhost
NET=10.77.0
HERE=$(cd "$(dirname "$0")" && pwd)

down() {
	for ns in $(ip netns list | awk '{print $1}' | grep -E "^($HOSTNS|gwdev[0-9]+)\$" || true); do
		for pid in $(ip netns pids "$ns"); do kill "$pid" 2>/dev/null || true; done
		ip netns del "$ns"
	done
	rm -rf "/etc/netns/$HOSTNS"
}

show() {
	for ns in $(ip netns list | awk '{print $1}' | grep -E '^gwdev[0-9]+$' | sort -V || true); do
		echo "$ns: $(ip netns pids "$ns" | xargs -r -n1 ps -o args= -p | grep device.py || echo 'not running')"
	done
}

case "${1:-}" in
up)
	N=${2:-2}
	DIR=${3:-${GW_DEVDIR:-/tmp/gwdev}}
	down
	mkdir -p "$DIR" "/etc/netns/$HOSTNS"
	printf '127.0.0.1\tlocalhost\n%s.1\t%s\n' "$NET" "$(hostname)" > "/etc/netns/$HOSTNS/hosts"
	ip netns add $HOSTNS
	ip -n $HOSTNS link set lo up
	ip -n $HOSTNS link add br0 type bridge
	ip -n $HOSTNS addr add $NET.1/24 dev br0
	ip -n $HOSTNS link set br0 up
	ip -n $HOSTNS route add default dev br0
	i=1
	while [ "$i" -le "$N" ]; do
		ns=gwdev$i
		ip netns add $ns
		ip -n $ns link set lo up
		ip -n $ns link add eth0 type veth peer name gwv$i netns $HOSTNS
		ip -n $ns addr add $NET.$((i + 1))/24 dev eth0
		ip -n $ns link set eth0 up
		ip -n $ns route add default dev eth0
		ip -n $HOSTNS link set gwv$i master br0 up
		if [ $((i % 2)) -eq 1 ]; then type=stellaris; else type=tiva; fi
		mac=$(printf '02:77:00:00:00:%02x' "$i")
		mkdir -p "$DIR/$ns"
		ip netns exec $ns setsid python3 "$HERE/device.py" --ip $NET.$((i + 1)) --mac "$mac" \
			--type $type --title "Test device $i ($type)" --dir "$DIR/$ns" \
			>> "$DIR/$ns.log" 2>&1 < /dev/null &
		echo "$ns: ip $NET.$((i + 1)) mac $mac type $type images $DIR/$ns log $DIR/$ns.log"
		i=$((i + 1))
	done
	echo "program side: ip netns exec $HOSTNS ... ($NET.1 = $(hostname))"
	;;
run)
	shift
	exec ip netns exec $HOSTNS "$@"
	;;
down)
	down
	;;
show)
	show
	;;
*)
	echo "usage: $0 up [N] [DIR] | run CMD... | down | show" >&2
	exit 2
	;;
esac
