#!/usr/bin/env bash
# STAND-IN for the ID Works installer. Lays out an installation under DIR as the Biometric Server and the
# ID Config Tool read it: the FileSensor stand-in plugin with its plugin file and sample files, the folders that
# HKLM SOFTWARE\Calbevex\ID Works\Directories names, and that registry, as Mono keeps it, in DIR/registry.
# Usage: stubs/idworks-install.sh DIR   (after `dotnet build IDWorks.sln`)
set -euo pipefail
[ $# -eq 1 ] || { echo "usage: $0 DIR" >&2; exit 2; }
here=$(cd "$(dirname "$0")" && pwd)
dll=$(ls "$here"/FileSensor/bin/*/net48/FileSensor.dll 2>/dev/null | head -n 1)
[ -n "$dll" ] || { echo "FileSensor.dll is not built: run dotnet build IDWorks.sln" >&2; exit 1; }
mkdir -p "$1"
dir=$(cd "$1" && pwd)

for d in base/bin/configs base/bin/plugins/FileSensor configs/BiometricServer sensor \
    bioserver bitmaps database log templates users; do
    mkdir -p "$dir/$d"
done
cp "$dll" "$dir/base/bin/plugins/FileSensor/FileSensor.dll"
echo "left index finger" > "$dir/sensor/left.sample"
echo "right index finger" > "$dir/sensor/right.sample"
cat > "$dir/configs/BiometricServer/FileSensor.xml" <<XML
<?xml version="1.0"?>
<biopluginconfig create="enable">
  <plugname>FileSensor</plugname>
  <itypename>Stubs.FileSensor</itypename>
  <config delete="enable" diagnostics="enable" edit="enable">
    <configname>Left</configname>
    <extradata>$dir/sensor/left.sample</extradata>
  </config>
  <config delete="disable" diagnostics="enable" edit="disable">
    <configname>Right</configname>
    <extradata>$dir/sensor/right.sample</extradata>
  </config>
</biopluginconfig>
XML

# Mono's registry: a folder a key, named in lower case, holding values.xml.
key="$dir/registry/LocalMachine/software/calbevex"
mkdir -p "$key/id works/directories" "$key/dcras32/logfile"
{
    echo "<values>"
    echo "<value name=\"base\" type=\"string\">$dir/base</value>"
    echo "<value name=\"configs\" type=\"string\">$dir/configs</value>"
    for name in bioserver bitmaps database log templates users; do
        echo "<value name=\"$name\" type=\"string\">$dir/$name</value>"
    done
    echo "</values>"
} > "$key/id works/directories/values.xml"
echo '<values><value name="SeverityLevel" type="int">0</value></values>' > "$key/dcras32/logfile/values.xml"

echo "export MONO_REGISTRY_PATH='$dir/registry'"
