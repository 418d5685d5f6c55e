#!/bin/bash
# Builds the launcher, then checks its three jobs under Mono.
cd "$(dirname "$0")/.." && dotnet build src >/dev/null || exit 1
t=$(mktemp -d) pass=0 fail=0
mkdir "$t/a" "$t/b" "$t/c"
for d in a b; do cp src/bin/Debug/net48/Start.scr "$t/$d/Saver.scr"; done
cp stubs/Start.exe "$t/a/Saver.exe"; cp stubs/Start.exe "$t/c/Saver.exe"
check() {
  got=$(HOME=$t MONO_IOMAP=all mono "$t/$2/Saver.scr" /p 4711 2>&1) || got+=" exit $?"
  if [ "$got" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $got"; fi
}
check "beside it" a "Saver.exe started with: /p 4711"
check "neither there" b ""
reg=$t/.mono/registry/CurrentUser/software/complex/saver
mkdir -p "$reg"
echo "<values><value name=\"InstallDir\" type=\"string\">$t/c/</value></values>" > "$reg/values.xml"
check "from InstallDir" b "Saver.exe started with: /p 4711"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
