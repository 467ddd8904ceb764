#!/usr/bin/env bash
# Starts the stand-in for the program's download hosts (COSFIM Define.cs: COSFIM_URL
# http://cosfim.example/BBS/pds/program/{COSFIM.zip,cosfimmanual.ZIP} and
# http://update.example/COSFIM.UpDater.zip): FileServer.exe on 127.0.0.1:$COSFIM_FILES_PORT (default
# 18180), serving $COSFIM_FILES_HOME/www (default /tmp/cosfim-files), laid out afresh each start:
#   COSFIM.UpDater/COSFIM.UpDater.exe          the updater stand-in (stubs/UpDater), served zipped
#   BBS/pds/program/COSFIM/cosfim.exe           the engine stand-in (bin/cosfim.exe), served zipped
#   BBS/pds/program/cosfimmanual/cosfim.HWP     a stand-in manual (manual.txt), served zipped
#   BBS/pds/program/fldwav/FLDWAV.EXE           FLDWAV's engine stand-in (bin/FldwavEngine.exe), served zipped
#   BBS/pds/program/FldwavManual/FLDWAV.HWP     FLDWAV's stand-in manual (manual.txt), served zipped
# The program's WebClient takes the http_proxy variable, so the hosts are reached through this server;
# on stdout it prints the variables to export:   eval "$(stubs/FileServer/start.sh)"
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
home=${COSFIM_FILES_HOME:-/tmp/cosfim-files}
port=${COSFIM_FILES_PORT:-18180}
www="$home/www"
mkdir -p "$home"

rm -rf "$www"
mkdir -p "$www/COSFIM.UpDater" "$www/BBS/pds/program/"{COSFIM,cosfimmanual,fldwav,FldwavManual}
mcs -nologo -out:"$www/COSFIM.UpDater/COSFIM.UpDater.exe" "$root/stubs/UpDater/UpDater.cs" >&2
cp "$root/bin/cosfim.exe" "$www/BBS/pds/program/COSFIM/cosfim.exe"
cp "$here/manual.txt" "$www/BBS/pds/program/cosfimmanual/cosfim.HWP"
cp "$root/bin/FldwavEngine.exe" "$www/BBS/pds/program/fldwav/FLDWAV.EXE"
cp "$here/manual.txt" "$www/BBS/pds/program/FldwavManual/FLDWAV.HWP"

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! listening; then
    mcs -nologo -r:System.IO.Compression.dll -r:System.IO.Compression.FileSystem.dll \
        -out:"$home/FileServer.exe" "$here/FileServer.cs" >&2
    setsid nohup mono "$home/FileServer.exe" "$port" "$www" </dev/null >"$home/fileserver.log" 2>&1 &
    echo $! >"$home/fileserver.pid"
    for _ in $(seq 30); do
        listening && break
        sleep 1
    done
fi

echo "export http_proxy=http://127.0.0.1:$port"
echo "export no_proxy=127.0.0.1,localhost"
