set -e
dotnet build -v q -nologo
[ "$(dotnet run --no-build)" = "warden_tally: 0/10" ]
[ "$(dotnet run --no-build -- 10)" = "warden_tally: 10/10
quests-sample: warden_tally done" ]
