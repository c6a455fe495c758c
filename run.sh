#!/bin/bash
# ./run.sh test              installs what is needed, builds, brings up the stand-in LAN and runs the tests in host1 under Xvfb
# ./run.sh start HOST USER   starts the program (the mainframe stand-in with GalviVik) as USER on HOST (host1, host2 or host3)
set -e
cd "$(dirname "$0")"
dpkg -s mono-complete xvfb libgdiplus >/dev/null 2>&1 ||
  { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb libgdiplus; }
dotnet build tests/GalviVik.Tests
n=${2#host}
bash stubs/lan.sh $(( ${n:-0} > 2 ? n : 2 ))
case "$1" in
  test)
    runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
    cd tests/GalviVik.Tests/bin/Debug/net48
    ip netns exec host1 xvfb-run -a mono "$runner" GalviVik.Tests.dll -noshadow ;;
  start)
    exe=stubs/Mainframe/bin/Debug/net48/Mainframe.exe
    if [ -n "$DISPLAY" ]; then ip netns exec "$2" mono $exe "$3"; else ip netns exec "$2" xvfb-run -a mono $exe "$3"; fi ;;
esac
