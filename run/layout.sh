#!/bin/sh
# 启动布局：布局目录下是更新程序 FenrotiaMain.exe，子文件夹 Fenrotia/ 是客户端与 Tenoneconfig.xml
# （更新程序读写 Fenrotia/Tenoneconfig.xml，客户端登录时也写它）。录音录像界面在客户端目录下运行
# ffmpeg.exe / ffplay.exe，这里链接到系统的 ffmpeg、ffplay。
# 用法（先 dotnet build Fenrotia.sln）：run/layout.sh [布局目录，默认 bin/layout] [服务端口，默认 18081]
# 然后：cd 布局目录 && MONO_IOMAP=all mono FenrotiaMain.exe
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dir=${1:-$root/bin/layout}
port=${2:-18081}
updater=$root/005_Update/bin/Debug/net48
client=$root/003_Fenrotia/bin/Debug/net48
if [ ! -f "$updater/FenrotiaMain.exe" ] || [ ! -f "$client/Fenrotia.exe" ]; then
    echo "没有找到构建结果，先运行：dotnet build Fenrotia.sln" >&2
    exit 1
fi
if [ -e "$dir" ] && [ -n "$(ls -A "$dir")" ] && [ ! -f "$dir/FenrotiaMain.exe" ]; then
    echo "$dir 不是空目录，也不是启动布局" >&2
    exit 1
fi
rm -rf "$dir"
mkdir -p "$dir/Fenrotia"
cp -r "$updater/." "$dir/"
cp -r "$client/." "$dir/Fenrotia/"
cp "$root/003_Fenrotia/Tenoneconfig.xml" "$dir/Fenrotia/"
ln -s /usr/bin/ffmpeg "$dir/Fenrotia/ffmpeg.exe"
ln -s /usr/bin/ffplay "$dir/Fenrotia/ffplay.exe"
sed -i "s#net\.tcp://127\.0\.0\.1:[0-9]*/#net.tcp://127.0.0.1:$port/#" "$dir/FenrotiaMain.exe.config" "$dir/Fenrotia/Fenrotia.exe.config"
echo "启动布局：$dir（服务 net.tcp://127.0.0.1:$port/FenrotiaService）"
echo "启动：cd \"$dir\" && MONO_IOMAP=all mono FenrotiaMain.exe"
