#!/bin/bash
# Runs the built dam as a user would, against a temp game folder and a served repository folder.
cd "$(dirname "$0")/.."
t=$(mktemp -d)
dotnet build -v q -o $t/bin || exit 1
export XDG_CONFIG_HOME=$t/cfg
mkdir -p $t/cfg $t/game/WTF $t/repo/DBM
echo cfg >$t/game/WTF/Config.wtf
dam() { $t/bin/DAM "$@" 2>&1; }
pass=0 fail=0
check() { if [[ $2 == $3 ]]; then ((pass++)); else ((fail++)); echo "FAIL $1: $2"; fi; }
publish() {
    cd $t/repo && echo $1 >DBM/DBM.toc && rm -f DBM.zip && python3 -m zipfile -c DBM.zip DBM
    echo "[{\"Name\": \"DBM\", \"Version\": \"$1\"}]" >index.json && cd - >/dev/null
}
publish 1
python3 -m http.server 8765 -b 127.0.0.1 -d $t/repo >/dev/null 2>&1 &
trap "kill $!" EXIT
sleep 1
a=$t/game/Interface/AddOns
check refused "$(dam list)" "*run: dam setup"
printf "$t/game\nhttp://127.0.0.1:8765\n" | script -qec "$t/bin/DAM setup" /dev/null >/dev/null
check info "$(dam info)" "*Game folder: $t/game"
check search "$(dam search db)" "DBM 1"
check unknown "$(dam install Nope)" "*No package named Nope."
check install "$(dam install dbm; cat $a/DBM/DBM.toc)" $'Installed DBM 1.\n1'
check list "$(dam list)" "DBM 1"
publish 2
check update "$(dam update; cat $a/DBM/DBM.toc)" $'Updated DBM to 2.\n2'
check backup "$(dam backup $t/b.zip; python3 -m zipfile -l $t/b.zip)" "*Interface/AddOns/DBM/DBM.toc*WTF/Config.wtf*"
check remove "$(dam remove dbm; ls $a; dam list)" ""
echo x >$t/game/WTF/Config.wtf
check restore "$(dam restore $t/b.zip; cat $t/game/WTF/Config.wtf $a/DBM/DBM.toc)" $'cfg\n2'
echo "$pass passed, $fail failed"
((fail == 0))
