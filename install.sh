#!/usr/bin/env bash
# Installs the Debian packages that the build, the tests and the start command need.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq --no-install-recommends mono-devel libmono-system-windows-forms4.0-cil \
    libmono-posix4.0-cil xvfb xauth socat gcc libc6-dev imagemagick xdotool >/dev/null
