#!/usr/bin/env bash
# Builds once, then runs the program on commands and checks what it prints: one check a job.
cd "$(dirname "$0")" && dotnet build -v q -nologo >/dev/null || exit 1
pass=0 fail=0 p='<[1-5]0, 0, 0>'
check() { # name, commands, pattern for standard output and error together
	out=$(printf "$2" | dotnet run --no-build 2>&1)
	if [[ $out =~ $3 ]]; then ((pass++)); else ((fail++)); echo "FAIL $1: $out"; fi
}
check InitZombies 'wait 4\nwait 1\nwait 5' "^4 \[\].*
5 \[$p\].*
10 \[$p $p\] "
check InitZombies.Life 'wait 5\ndie\nwait 10' "
15 \[$p\] "
check PlayerCapsul 'touch Untagged\ntouch enemyhand' $'^0 [^\n]*\nSendMessage Attacked has no receiver!\n0 [^\n]*$'
check PressBack 'key Space\nkey Escape' $'^0.25 [^\n]* scene1\n0.5 [^\n]* scenestart$'
check scene1scr 'wait 0.25' '^0.25 \[\] ewalk True Loop '
check 'zombiechest zombiehead' 'chest\nhead' $'^SendMessage Damage has no receiver!\n0 [^\n]*\nSendMessage HeadShot has no receiver!\n0 '
echo "$pass passed, $fail failed"
((fail == 0))
