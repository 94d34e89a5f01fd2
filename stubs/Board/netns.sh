#!/usr/bin/env bash
# Gives the stand-in board its own network stack (root): namespace "rmboard" at 10.77.0.2, this host at 10.77.0.1,
# joined by a veth pair. The program sends to 10.77.0.2 (config.conf) and listens on 0.0.0.0 at the same port.
# Usage: netns.sh up | down | run PORT (starts board.py inside the namespace)
set -e
case "$1" in
  up)
    ip netns list | grep -q rmboard && exit 0
    ip netns add rmboard
    ip link add rm-host type veth peer name rm-board
    ip link set rm-board netns rmboard
    ip addr add 10.77.0.1/24 dev rm-host && ip link set rm-host up
    ip netns exec rmboard ip addr add 10.77.0.2/24 dev rm-board
    ip netns exec rmboard ip link set rm-board up
    ip netns exec rmboard ip link set lo up ;;
  down) ip netns del rmboard 2>/dev/null; ip link del rm-host 2>/dev/null; true ;;
  run) exec ip netns exec rmboard python3 "$(dirname "$0")/board.py" "${2:-5000}" ;;
esac
