#!/bin/sh
# Builds the mod and starts it on the stand-in once for each rule of the catch.
dotnet build src >/dev/null || exit 1
fish='{"netCaughtItemCode": "fish"}'
passed=0 failed=0
check() {
  got=$(dotnet run --no-build --project stubs -- src/bin/Debug/net8.0/FishMod.dll "$2" "$3" "$4" 2>&1)
  if [ "$got" = "$1" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "failed: $2 $3 $4 gave $got"; fi
}
check Expire Server 2 "$fish"
check stays Server 4.4 "$fish"
check stays Server 2 '{}'
check stays Client 2 "$fish"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
