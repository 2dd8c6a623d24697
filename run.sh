#!/usr/bin/env bash
# Builds the program and its stand-ins and starts what they need on this machine.
#   bash run.sh test    install what is missing, build, start the stand-ins, run the tests
#                       (more arguments go to the xunit runner, e.g. -method Tests.LoginTests.X)
#   bash run.sh start   the same services, then the program itself (on $DISPLAY, or Xvfb)
set -eu
cd "$(dirname "$0")"
mode=${1:-start}
packages="mono-devel libgdiplus xvfb python3-aiosmtpd cups printer-driver-cups-pdf fonts-droid-fallback"
work=$(mktemp -d)
pids=()
stop() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; rm -rf "$work"; }
trap stop EXIT

wait_port() { # $1 port: waits until something listens there
  for _ in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/"$1") 2>/dev/null && return 0; sleep 0.2; done
  echo "nothing listens on port $1" >&2; return 1
}

# Debian packages
if ! dpkg -s $packages >/dev/null 2>&1; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q && apt-get install -y -q $packages
fi

# The printer: CUPS with the cups-pdf virtual printer as default
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
lpadmin -d PDF

# Build
dotnet build -nologo -v q stubs/FaxServiceStub/FaxServiceStub.csproj
if [ "$mode" = test ]; then dotnet build -nologo -v q tests/Tests.csproj; else dotnet build -nologo -v q albeVel/albeVel.csproj; fi

# The web service stand-in, on a fresh copy of its data
cp stubs/FaxServiceStub/FaxServiceData.xml "$work/FaxServiceData.xml"
mono stubs/FaxServiceStub/bin/Debug/net48/FaxServiceStub.exe 18080 "$work/FaxServiceData.xml" &
pids+=($!)
# The mail gateway: an SMTP server keeping the messages in a maildir
export FAX_MAILDIR="$work/maildir"
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$FAX_MAILDIR" &
pids+=($!)
# A display
if [ "$mode" = test ] || [ -z "${DISPLAY:-}" ]; then
  n=90; while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
  export DISPLAY=:$n
  Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
  pids+=($!)
fi
wait_port 18080
wait_port 25
export LANG=C.UTF-8

if [ "$mode" = test ]; then
  runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
  set +e
  (cd tests/bin/Debug/net48 && mono "$runner" Tests.dll -noappdomain "${@:2}") | tee "$work/out.txt"
  rc=${PIPESTATUS[0]}
  set -e
  grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$work/out.txt" |
    awk -F'[:,] *' '{ print $2 - $4 - $6 " passed, " $4 + $6 " failed" }'
  exit "$rc"
else
  mono albeVel/bin/Debug/net48/albeVel.exe
fi
