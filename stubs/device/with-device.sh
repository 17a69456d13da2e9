#!/usr/bin/env bash
# Part of the T9560 device stand-in: runs COMMAND... with the stand-in device on /dev/ttyUSB0.
# Builds the ioctl shim when needed, enters a private mount namespace with the machine's console
# (/dev/ttyS0) masked so no port probe reaches it, starts the device, runs COMMAND with the shim
# preloaded, then stops the device and exits with COMMAND's status.
# Usage: stubs/device/with-device.sh COMMAND...   (as root; memory: stubs/device/memory.txt)
set -u
here=$(cd "$(dirname "$0")" && pwd)

if [ -z "${T9560_DEVICE_NAMESPACE:-}" ]; then
    exec unshare --mount --propagation private env T9560_DEVICE_NAMESPACE=1 "$0" "$@"
fi

if [ -e /dev/ttyS0 ]; then
    mount --bind /dev/null /dev/ttyS0 || exit 1
fi

shim="$here/bin/ioctl_shim.so"
if [ ! "$shim" -nt "$here/ioctl_shim.c" ]; then
    mkdir -p "$here/bin"
    gcc -shared -fPIC -O2 -o "$shim" "$here/ioctl_shim.c" -ldl || exit 1
fi

python3 "$here/t9560_device.py" "$here/memory.txt" &
device=$!
for _ in $(seq 100); do
    [ -e /dev/ttyUSB0 ] && break
    sleep 0.1
done

LD_PRELOAD="$shim" "$@"
status=$?

kill "$device" 2>/dev/null
wait "$device" 2>/dev/null
rm -f /dev/ttyUSB0
exit $status
