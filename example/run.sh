#!/bin/bash
# Runs the example against the forum stand-in from stubs/, on what an installer would have left,
# made in temporary folders: ZWTraffic 2020 whose trial expires in 5 days, ZWGeo 2021 whose trial
# expired 3 days ago, ZWNesting 2020 that was uninstalled, and links.cfg.
# Usage: bash example/run.sh [exclude ID]
set -e
cd "$(dirname "$0")/.."
dotnet build example -nologo -v q > /dev/null

tmp=$(mktemp -d)
export MONO_IOMAP=all MONO_REGISTRY_PATH=$tmp/registry XDG_CONFIG_HOME=$tmp/config

day() {
    date -d "$1 days" +%Y-%m-%d
}

app() {
    local key=$MONO_REGISTRY_PATH/LocalMachine/software/brametix/$1/$2
    mkdir -p "$key"
    printf '<values>\n<value name="InstallDate" type="string">%s</value>\n<value name="ExpirationDate" type="string">%s</value>\n<value name="InstallDir" type="string">%s</value>\n</values>\n' "$3" "$4" "$5" > "$key/values.xml"
}

mkdir -p "$tmp/apps" "$XDG_CONFIG_HOME/Brametix/Notifications"
app zwtraffic 2020 "$(day -25)" "$(day 5)" "$tmp/apps"
app zwgeo 2021 "$(day -40)" "$(day -3)" "$tmp/apps"
app zwnesting 2020 "$(day -60)" "$(day 5)" "$tmp/uninstalled"
echo "ZWTraffic=https://shop.example/zwtraffic" > "$XDG_CONFIG_HOME/Brametix/Notifications/links.cfg"

port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 stubs/forum.py "$port" example/posts.json forum_bot YOUR_FORUM_PASSWORD &
trap "kill $!; rm -rf $tmp" EXIT
until (echo > "/dev/tcp/127.0.0.1/$port") 2> /dev/null; do
    sleep 0.1
done

NotificationForum=http://127.0.0.1:$port/ mono example/bin/Debug/net48/Example.exe "$@"
