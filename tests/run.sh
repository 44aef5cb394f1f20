cd "$(dirname "$0")/../src/PulseVideoEncodingConsole"
dotnet build -v q || exit
t=$(mktemp -d)
export MONO_REGISTRY_PATH=$t
key=$t/LocalMachine/software/neudesic/pulse
mkdir -p $key $t/q $t/out
echo "<values><value name=\"QueueConnectionString\" type=\"string\">$t/q</value><value name=\"VideoEncodingWorkingDirectory\" type=\"string\">$t/out</value></values>" > $key/values.xml
ffmpeg -v error -f lavfi -i testsrc=d=1 $t/q/a.avi $t/q/b.mkv
echo > $t/q/c.avi
fail=0
check() { "$@" || { echo "FAIL: $*"; fail=1; }; }
run() { (sleep $1; echo) | timeout 20 mono bin/Debug/net48/PulseVideoEncodingConsole.exe; }
run 8; check [ $? = 0 ]
for f in a b; do check ffprobe -v error $t/out/$f.mp4; done
check [ "$(ls $t/q)" = c.avi ]
rm $key/values.xml
run 4; check [ $? = 1 ]
[ $fail = 0 ]
