#!/bin/bash
# Stand-in for plugging a USB device into this PC (there is none): socat makes a pseudo-terminal,
# links it where udev would put the device and runs the simulated device program on it.
#   plug.sh endcap [MODEL]   USB endcap with a transmitter (default MB2_DorneLin20) on /dev/ttyUSB0,
#                            /dev/serial/by-id/usb-DorneLin_USB_Endcap-if00-port0 -> ../../ttyUSB0
#   plug.sh dongle [NAME...] BLED112 dongle hearing the simulated transmitters on /dev/ttyACM0,
#                            /dev/serial/by-id/usb-Bluegiga_Low_Energy_Dongle_1-if00 -> ../../ttyACM0;
#                            those advertised as NAME (e.g. DorneLin20-2B02) connect but never answer
#   plug.sh reset            presses the endcap's RESET (SIGUSR1: '@' x3, then the announcement)
#   plug.sh unplug [KIND]    removes the device (all of them without KIND)
# MODEL: MB_DorneLin, MB2_DorneLin20/30/40/50, LegacyDorneLin20, Legacy2DorneLin20.
# Open the port from Mono with LD_PRELOAD=stubs/ptyfix/libptyfix.so (built here when missing).
set -e

STUBS=$(cd "$(dirname "$0")" && pwd)
STATE=/tmp/dornelin-plug
ENDCAP_DIR=$STUBS/Transmitter/Endcap
ENDCAP_EXE=$ENDCAP_DIR/bin/Debug/net48/Endcap.exe
BYID=/dev/serial/by-id

build()
{
    [ -f "$ENDCAP_EXE" ] || (cd "$ENDCAP_DIR" && dotnet build -nologo -v q >&2)
    [ -f "$STUBS/ptyfix/libptyfix.so" ] || "$STUBS/ptyfix/build.sh"
}

# plug KIND DEVICE BY-ID-NAME COMMAND...: one socat per kind, its pid kept in $STATE/KIND.pid.
plug()
{
    local kind=$1 device=$2 name=$3
    shift 3
    unplug "$kind"
    mkdir -p "$STATE" "$BYID"
    # socat keeps running while the app closes and reopens the port; the device's output goes to
    # the pty, its error output to $STATE/KIND.log.
    socat "pty,link=$device,raw,echo=0" "EXEC:$*" < /dev/null > "$STATE/$kind.log" 2>&1 &
    echo $! > "$STATE/$kind.pid"
    for _ in $(seq 50); do [ -e "$device" ] && break; sleep 0.1; done
    [ -e "$device" ] || { echo "plug.sh: $device did not appear" >&2; exit 1; }
    ln -sfn "../../$(basename "$device")" "$BYID/$name"
    echo "$kind" "$device" "$name" > "$STATE/$kind.info"
    echo "plugged $kind: $device ($BYID/$name)"
}

unplug()
{
    local kind=$1
    [ -f "$STATE/$kind.info" ] || return 0
    read -r _ device name < "$STATE/$kind.info"
    if [ -f "$STATE/$kind.pid" ]; then
        kill "$(cat "$STATE/$kind.pid")" 2>/dev/null || true
        rm -f "$STATE/$kind.pid"
    fi
    rm -f "$BYID/$name" "$device" "$STATE/$kind.info"
    rmdir "$BYID" /dev/serial 2>/dev/null || true
    echo "unplugged $kind"
}

case "$1" in
    endcap)
        build
        plug endcap /dev/ttyUSB0 usb-DorneLin_USB_Endcap-if00-port0 mono "$ENDCAP_EXE" endcap "${2:-MB2_DorneLin20}"
        # RESET before the endcap program catches SIGUSR1 would kill it: wait for its handler
        # (SigCgt is the caught-signal mask; SIGUSR1 is bit 9).
        for _ in $(seq 100); do
            child=$(pgrep -P "$(cat "$STATE/endcap.pid")" || true)
            mask=$( [ -n "$child" ] && sed -n 's/^SigCgt:\s*//p' "/proc/$child/status" 2>/dev/null || true)
            [ -n "$mask" ] && (( 0x$mask & 0x200 )) && break
            sleep 0.1
        done
        ;;
    dongle)
        build
        plug dongle /dev/ttyACM0 usb-Bluegiga_Low_Energy_Dongle_1-if00 mono "$ENDCAP_EXE" dongle "${@:2}"
        ;;
    reset)
        # socat's child is the endcap program.
        [ -f "$STATE/endcap.pid" ] || { echo "plug.sh: no endcap plugged" >&2; exit 1; }
        pkill -USR1 -P "$(cat "$STATE/endcap.pid")"
        ;;
    unplug)
        if [ -n "$2" ]; then
            unplug "$2"
        else
            for info in "$STATE"/*.info; do
                [ -e "$info" ] && unplug "$(basename "$info" .info)"
            done
        fi
        ;;
    *)
        sed -n '2,12p' "$0" >&2
        exit 2
        ;;
esac
