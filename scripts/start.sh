#!/bin/bash
# The program's start: installs what is missing, brings MariaDB up, builds, and runs the host
# stand-in with the job given (none lists the jobs). Without a display, windows open under Xvfb.
cd "$(dirname "$0")/.."
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb"
[ -x /usr/sbin/mariadbd ] || need="$need mariadb-server"
command -v fop >/dev/null || need="$need fop"
command -v xdg-open >/dev/null || need="$need xdg-utils"
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null || exit 1
fi
source scripts/mariadb.sh || { echo "MariaDB no inició"; exit 1; }
[ -f stubs/Host/bin/Debug/Host.exe ] || dotnet build Enterprise.sln -nologo -v q >/dev/null || exit 1
export MONO_IOMAP=all
# The top-up jobs need the web services' stand-in: started here when nothing answers on its port.
case "${1:-}" in tae-*)
  port="${ENT_TAE_PORT:-8090}"
  (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null || { nohup mono stubs/TAEService/bin/Debug/TAEService.exe "$port" >/tmp/enterprise-tae.log 2>&1 & sleep 2; } ;;
esac
# The FO-to-PDF renderer that 021 runs: its stand-in over fop.
export ENT_FO_TO_PDF="${ENT_FO_TO_PDF:-$PWD/stubs/fo_to_pdf/fo_to_pdf}"
if [ -z "$DISPLAY" ] && [ $# -gt 0 ]; then exec xvfb-run -a mono stubs/Host/bin/Debug/Host.exe "$@"; fi
exec mono stubs/Host/bin/Debug/Host.exe "$@"
