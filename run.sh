#!/usr/bin/env bash
# Installs what the project needs, builds it and runs its tests or one of its programs.
#   ./run.sh test           install, build everything, run the tests
#   ./run.sh uninstaller    start UnInstaller (reads guid.ini in the current folder)
#   ./run.sh visualcore     start the VisualCore example (the radar-cloud rainfall editor)
#   ./run.sh cosfim         start the main program on the shipped tree, with the server stand-in
#   ./run.sh simulator      start the trainee simulator the same way
#   ./run.sh admin          start the simulator's admin program the same way
#   ./run.sh fldwav [id/pw] start the hydraulic model window on its own, after a COSFIM run
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
packages="mono-devel xvfb xauth openbox imagemagick fonts-nanum mariadb-server"

install() {
    if ! dpkg -s $packages >/dev/null 2>&1; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q $packages
    fi
}

build() {
    dotnet build "$here/COSFIM.sln" -nologo -v quiet
    # The user32 stand-in, found by Mono beside the assemblies that call it.
    cc -shared -fPIC -o "$here/bin/libuser32.so" "$here/stubs/user32/user32.c"
    cp "$here/bin/libuser32.so" "$here/bin/tests/"
}

# Lays a fresh copy of the shipped tree at C:\COSFIM (the folder COSFIM_DRIVE_C, bin/C unless set),
# with the engine stand-in in BIN, and maps drive C: there for what runs after it.
drive() {
    export COSFIM_DRIVE_C="${COSFIM_DRIVE_C:-$here/bin/C}"
    rm -rf "$COSFIM_DRIVE_C"
    mkdir -p "$COSFIM_DRIVE_C"
    cp -r "$here/COSFIM/drive/COSFIM" "$COSFIM_DRIVE_C/"
    mkdir -p "$COSFIM_DRIVE_C/COSFIM/"{BIN,OUT_ZERO,FCO_IN,GUI/TEMP,GUI/ACCESS}
    # The engines with their execute bit (command: the system's install, not the function above).
    command install -m 755 "$here/bin/cosfim.exe" "$COSFIM_DRIVE_C/COSFIM/BIN/cosfim.exe"
    command install -m 755 "$here/bin/FldwavEngine.exe" "$COSFIM_DRIVE_C/COSFIM/BIN/FLDWAV.EXE"
    cc -shared -fPIC -O2 -o "$here/bin/libdrivec.so" "$here/stubs/drivec/drivec.c" -ldl
    export LD_PRELOAD="$here/bin/libdrivec.so"
}

# Starts the server stand-in on MariaDB, with the shipped river's SPEC and BLC files.
# The simulator's users and scenarios are loaded afresh each time: a scenario runs from its load.
# The download hosts (manuals, updates) are reached through the file server stand-in (http_proxy).
server() {
    eval "$(COSFIM_WS_FILES="$here/COSFIM/drive/COSFIM/GUI:$here/COSFIM/drive/COSFIM/blc" "$here/stubs/WebService/start.sh")"
    eval "$("$here/stubs/FileServer/start.sh")"
    cat "$here/COSFIMProvider/sql/"{admin,simulator,fldwav}.sql |
        mariadb --host=127.0.0.1 --port="${COSFIM_DB_PORT:-13306}" --user=root cosfim
}

# Runs a command under Xvfb where there is no display.
display() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi
}

# Runs a program as display() does; on a display of its own a window manager (its messages not shown)
# activates windows and gives them the focus as on a desktop.
desktop() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else display sh -c 'openbox >/dev/null 2>&1 & exec "$@"' sh "$@"; fi
}

export PATH="$here/stubs/bin:$PATH"

case "${1:-test}" in
    test)
        install
        build
        # The tests start from the shipped data.
        COSFIM_WS_RESET=1 server
        runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
        set +e
        display mono "$runner" "$here/bin/tests/COSFIM.Tests.dll" -noshadow | tee /tmp/cosfim-tests.log
        status=${PIPESTATUS[0]}
        set -e
        summary=$(grep -aE "Total: [0-9]+" /tmp/cosfim-tests.log | tail -n 1)
        # No summary: the runner died before the tests ended.
        [ -n "$summary" ] || { echo "0 passed, 1 failed"; exit "$((status == 0 ? 1 : status))"; }
        total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
        failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
        errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
        skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
        echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
        # Mono may crash while it shuts the runner down after the summary; the summary decides.
        [ "$((failed + errors))" -eq 0 ]
        ;;
    uninstaller)
        install
        build
        desktop mono "$here/bin/UnInstaller.exe"
        ;;
    cosfim)
        install
        build
        server
        drive
        cd "$here/bin"
        desktop mono COSFIMForms.exe "${@:2}"
        ;;
    simulator)
        install
        build
        server
        drive
        # %APPDATA% (Mono: XDG_CONFIG_HOME) on drive C:, where names are found without regard to case.
        export XDG_CONFIG_HOME='C:\Users\trainee\AppData\Roaming'
        cd "$here/bin"
        desktop mono COSFIMSimulator.exe
        ;;
    admin)
        install
        build
        server
        drive
        cd "$here/bin"
        desktop mono COSFIMSimulatorAdmin.exe "${@:2}"
        ;;
    fldwav)
        install
        build
        server
        drive
        # FLDWAV takes its boundary data from a COSFIM run.
        mono "$COSFIM_DRIVE_C/COSFIM/BIN/cosfim.exe" >/dev/null
        cd "$here/bin"
        desktop mono FLDWAVForms.exe "${@:2}"
        ;;
    visualcore)
        install
        build
        cd "$here/bin"
        desktop mono VisualCoreExample.exe
        ;;
    *)
        echo "usage: $0 [test|uninstaller|visualcore|cosfim|simulator|admin|fldwav]" >&2
        exit 2
        ;;
esac
