#!/bin/sh
# Stand-in for a real serial port: runs a command in a private mount namespace in which
# SerialPort.GetPortNames() lists the simulated hub's port ($CLEARPATH_SIM_PORT, default /dev/ttyS0).
#
# On Linux, System.IO.Ports lists /dev/NAME for an entry NAME in /sys/class/tty when
#   NAME starts with ttyS and NAME/device/id is a file or NAME/device/of_node a folder,
#   or NAME does not start with ttyS and NAME/device/tty is a folder,
#   (or /sys/bus/usb-serial/devices/NAME is a folder, or NAME starts with ttyGS and has a file NAME/dev),
# and /dev/NAME exists (any non-folder).
# Inside the namespace a tmpfs covers /sys/class/tty, holding copies of the real entries (symlinks, so
# real ports stay listed) and NAME/device/{of_node,tty}. Where /dev/NAME does not exist, a tmpfs also
# covers /dev, holding the real /dev (bound at /dev/.host, with a symlink to each entry) and an empty
# file NAME. Nothing outside the namespace changes.
#
# Usage (as root): [CLEARPATH_SIM_PORT=/dev/ttyS0] with-hub-port.sh COMMAND [ARG...]
# Needs unshare (Debian package util-linux) and mount (package mount); both come with Debian.
set -e
port=${CLEARPATH_SIM_PORT:-/dev/ttyS0}
name=
case $port in
    /dev/*/*|/dev/.*) ;;
    /dev/?*) name=${port#/dev/} ;;
esac
if [ -z "$name" ]; then
    echo "with-hub-port.sh: the port must be /dev/NAME, not '$port'" >&2; exit 2
fi
if [ $# -eq 0 ]; then
    echo "usage: [CLEARPATH_SIM_PORT=/dev/ttyS0] $0 COMMAND [ARG...]" >&2; exit 2
fi
if [ "$(id -u)" != 0 ]; then
    echo "with-hub-port.sh: must run as root (it uses unshare -m)" >&2; exit 1
fi

exec unshare --mount --propagation private sh -c '
    set -e
    name=$1 wd=$2
    shift 2
    cd /sys/class/tty
    mount -t tmpfs -o mode=755 hub-port-tty /sys/class/tty
    cp -a . /sys/class/tty/
    rm -rf "/sys/class/tty/$name"
    mkdir -p "/sys/class/tty/$name/device/of_node" "/sys/class/tty/$name/device/tty"
    if [ ! -e "/dev/$name" ]; then
        mkdir /sys/class/tty/.host
        mount --rbind /dev /sys/class/tty/.host
        mount -t tmpfs -o mode=755 hub-port-dev /dev
        mkdir /dev/.host
        mount --move /sys/class/tty/.host /dev/.host
        rmdir /sys/class/tty/.host
        for e in /dev/.host/*; do ln -s ".host/${e##*/}" /dev/; done
        : > "/dev/$name"
    fi
    cd "$wd"
    exec "$@"
' with-hub-port.sh "$name" "$(pwd)" "$@"
