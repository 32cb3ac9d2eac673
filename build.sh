#!/usr/bin/env bash
# EldaVio: ./build.sh test   installs what is missing, builds and runs every test
#          ./build.sh start  builds and starts the program
set -euo pipefail
cd "$(dirname "$0")"

PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libmono-system-web4.0-cil libmono-sqlite4.0-cil xvfb xauth python3-pyftpdlib"

install_packages() {
  local missing=""
  for p in $PACKAGES; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
  fi
}

build() {
  dotnet build src/EldaVio/EldaVio.csproj -c Debug -nologo -v q
}

case "${1:-}" in
  test)
    install_packages
    export MONO_IOMAP=all
    xvfb-run -a dotnet test tests/EldaVio.Tests/EldaVio.Tests.csproj -nologo -v q --logger "console;verbosity=normal"
    ;;
  start)
    install_packages
    build
    export MONO_IOMAP=all
    cd src/EldaVio/bin/Debug/net48
    if [ -z "${DISPLAY:-}" ]; then
      exec xvfb-run -a mono EldaVio.exe "${@:2}"
    else
      exec mono EldaVio.exe "${@:2}"
    fi
    ;;
  *)
    echo "usage: $0 test|start" >&2
    exit 2
    ;;
esac
