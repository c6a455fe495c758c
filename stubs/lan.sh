#!/bin/bash
# The stand-in LAN: stands in for the hospital's LAN and its database server.
# Usage (root): stubs/lan.sh [N]  - N hosts (default 2): namespaces host1..hostN
# on bridge gvbr0 (10.77.0.1 = galvivik-db, PostgreSQL). Safe to re-run.
set -e
N=${1:-2}; D="$(cd "$(dirname "$0")" && pwd)"
ip link show gvbr0 >/dev/null 2>&1 || ip link add gvbr0 type bridge
ip addr replace 10.77.0.1/24 dev gvbr0
echo 0 >/sys/class/net/gvbr0/bridge/multicast_snooping
ip link set gvbr0 up
for f in /proc/sys/net/bridge/bridge-nf-call-*; do [ -e "$f" ] && echo 0 >"$f"; done
for i in $(seq 1 "$N"); do
  h=host$i a=10.77.0.$((10+i))
  ip netns list | grep -qw "^$h" || ip netns add $h
  ip link show gv$i >/dev/null 2>&1 || ip link add gv$i type veth peer name lan0 netns $h
  ip link set gv$i master gvbr0 up
  ip -n $h addr replace $a/24 dev lan0
  ip -n $h link set lo up; ip -n $h link set lan0 up
  ip -n $h route del default 2>/dev/null || true
  ip -n $h route replace 224.0.0.0/4 dev lan0
  mkdir -p /etc/netns/$h
  printf '127.0.0.1 localhost\n%s %s\n10.77.0.1 galvivik-db\n10.77.0.11 host1\n10.77.0.12 host2\n10.77.0.13 host3\n' \
    $a "$(hostname)" >/etc/netns/$h/hosts
done
[ -d /etc/postgresql/15/main ] || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql; }
C=/etc/postgresql/15/main
L='host all all 10.77.0.0/24 scram-sha-256'
grep -qxF "$L" $C/pg_hba.conf || echo "$L" >>$C/pg_hba.conf
if [ "$(pg_conftool -s 15 main show listen_addresses)" != "127.0.0.1,10.77.0.1" ]; then
  pg_conftool 15 main set listen_addresses '127.0.0.1,10.77.0.1'
  pg_ctlcluster 15 main stop >/dev/null 2>&1 || true
fi
pg_ctlcluster 15 main status >/dev/null 2>&1 && pg_ctlcluster 15 main reload || pg_ctlcluster 15 main start
cd /
runuser -u postgres -- psql -qX -v ON_ERROR_STOP=1 <<'SQL'
SELECT 'CREATE ROLE galvivik' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname='galvivik')\gexec
ALTER ROLE galvivik LOGIN PASSWORD 'galvivik';
SELECT 'CREATE DATABASE galvivik OWNER galvivik' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname='galvivik')\gexec
SQL
PGPASSWORD=galvivik PGOPTIONS="-c client_min_messages=warning" psql -qX1 -v ON_ERROR_STOP=1 -h 127.0.0.1 -U galvivik -d galvivik \
  -v picture="$(base64 -w0 "$D/sample-picture.png")" \
  -f "$D/../src/ISevicesLib/Schema.sql" -f "$D/sample-data.sql"
