#!/usr/bin/env bash
# EldaVio: ./build.sh test   installs what is missing, builds and runs every test
#          ./build.sh start  builds and starts the program
set -euo pipefail
cd "$(dirname "$0")"

PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libmono-system-web4.0-cil libmono-sqlite4.0-cil xvfb xauth python3-pyftpdlib gcc libc6-dev cups printer-driver-cups-pdf locales"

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

# The native stand-in for the user32.dll calls (App.config maps user32.dll to it), beside
# EldaVio.exe in the program's and the tests' output folders.
native() {
  for d in src/EldaVio/bin/Debug/net48 tests/EldaVio.Tests/bin/Debug/net48; do
    mkdir -p "$d"
    gcc -shared -fPIC -o "$d/libuser32stub.so" stubs/Native/user32.c
  done
}

# The default printer: CUPS with a PDF printer whose pages land as PDF files in $HOME/PDF.
printer() {
  if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for _ in $(seq 1 50); do
      lpstat -r 2>/dev/null | grep -q "is running" && break
      sleep 0.2
    done
  fi
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
  lpstat -d 2>/dev/null | grep -q ": PDF$" || lpadmin -d PDF
}

# The Italian locale (start sets LANG=it_IT.UTF-8): without it, Mono's X11 keyboard code ends the
# program when an accented letter is typed. It is generated when missing.
locale_it() {
  locale -a 2>/dev/null | grep -qix "it_IT.utf8" && return
  sed -i 's/^# *it_IT.UTF-8 UTF-8/it_IT.UTF-8 UTF-8/' /etc/locale.gen
  grep -q "^it_IT.UTF-8 UTF-8" /etc/locale.gen || echo "it_IT.UTF-8 UTF-8" >> /etc/locale.gen
  locale-gen
}

# The files the program downloads (UrlDownload* settings, file:///tmp/eldavio/...): the
# server's templates, stood in by stubs/Templates.
templates() {
  mkdir -p /tmp/eldavio/templates
  cp stubs/Templates/* /tmp/eldavio/templates/
}

# The attachment grids write the file they open under c:\pdt\: the backslashes are folder
# separators here but the drive is not, so in the working folder c:/pdt is that folder.
drive_c() {
  mkdir -p "$1/download" "$1/c:/pdt"
  # Presenze.pdf and the printed pages are written on the user's desktop, as on a desktop machine.
  mkdir -p "$HOME/Desktop"
}

build() {
  dotnet build src/EldaVio/EldaVio.csproj -c Debug -nologo -v q
}

case "${1:-}" in
  test)
    install_packages
    native
    printer
    locale_it
    templates
    drive_c tests/EldaVio.Tests/bin/Debug/net48
    export MONO_IOMAP=all
    # The programs the forms start (explorer.exe, Acrobat.exe, xdg-open): stand-ins that log.
    export PATH="$PWD/stubs/Opener:$PATH"
    # The test runner shadow-copies EldaVio.exe elsewhere: the native stand-in is found by this path.
    export LD_LIBRARY_PATH="$PWD/tests/EldaVio.Tests/bin/Debug/net48${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
    # Mono's libgdiplus can abort the test host while it frees a font (a native double free on
    # the finalizer thread, not in this project's code): a run that ends that way is run again once.
    log=$(mktemp)
    if ! xvfb-run -a dotnet test tests/EldaVio.Tests/EldaVio.Tests.csproj -nologo -v q --logger "console;verbosity=normal" 2>&1 | tee "$log"; then
      grep -q "Test host process crashed" "$log" || exit 1
      echo "The test host crashed in native code: the tests run again."
      xvfb-run -a dotnet test tests/EldaVio.Tests/EldaVio.Tests.csproj -nologo -v q --logger "console;verbosity=normal"
    fi
    ;;
  start)
    install_packages
    build
    native
    printer
    locale_it
    # The program reads and writes amounts and dates the Italian way ("€ 1.234,50"); Mono has it-IT built in.
    export LANG=it_IT.UTF-8
    templates
    drive_c src/EldaVio/bin/Debug/net48
    export MONO_IOMAP=all
    export PATH="$PWD/stubs/Opener:$PATH"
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
