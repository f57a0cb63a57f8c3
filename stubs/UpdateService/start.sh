#!/bin/sh
# Update web service stand-in: starts UpdateService.cs (built with mcs) in the background on localhost,
# once (nothing is done if the port already answers), waits until it answers and prints its pid.
# Usage: stubs/UpdateService/start.sh [VERSION] [ADDRESS] [PORT]
P=${3:-8091}
U=http://localhost:$P/DownloadVersion.asmx
curl -so /dev/null $U && exit
E=${TMPDIR:-/tmp}/UpdateService-$P.exe
mcs -out:$E "$(dirname "$0")/UpdateService.cs" || exit
mono $E "${1:-1.4}" "${2:-http://localhost/bump/setup.exe}" $P >/dev/null 2>&1 &
echo $!
for i in $(seq 30); do curl -so /dev/null $U && exit; sleep 1; done
