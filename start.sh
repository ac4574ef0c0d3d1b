#!/bin/bash
# Starts the web-site stand-in and the program on the test event (copied to .run/ on the first start,
# so saved changes survive restarts). Settings live in .run/config (XDG_CONFIG_HOME) and point the
# program at the stand-in. Runs under xvfb-run when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${SITE_PORT:-5077}"
SITE_VERSION="${SITE_VERSION:-2.0.0}"
mkdir -p .run/config/PurplePen .run/event
dotnet build -v q -nologo src/AvPurplePen.csproj
dotnet build -v q -nologo stubs/WebSite/WebSite.csproj
[ -f .run/event/TestEvent.json ] || cp tests/Data/TestEvent.json tests/Data/TestMap.png .run/event/
[ -f .run/Setup.bin ] || head -c 200000 /dev/urandom > .run/Setup.bin
SETTINGS=.run/config/PurplePen/PurplePenSettings.json PORT="$PORT" python3 - <<'PY'
import json, os
path = os.environ["SETTINGS"]
settings = json.load(open(path)) if os.path.exists(path) else {}
settings["WebServiceUrl"] = "http://127.0.0.1:%s/" % os.environ["PORT"]
json.dump(settings, open(path, "w"), indent=2)
PY
stubs/WebSite/bin/Debug/net10.0/WebSiteStandIn --port "$PORT" --version "$SITE_VERSION" \
    --message "Faster printing and new symbols." --file .run/Setup.bin --log .run/website.log &
SITE=$!
trap 'kill $SITE' EXIT
export XDG_CONFIG_HOME="$PWD/.run/config"
if [ -n "${DISPLAY:-}" ]; then
    dotnet src/bin/Debug/net10.0/AvPurplePen.dll "${1:-.run/event/TestEvent.json}"
else
    xvfb-run -a -s "-screen 0 1280x800x24" dotnet src/bin/Debug/net10.0/AvPurplePen.dll "${1:-.run/event/TestEvent.json}"
fi
