#!/bin/sh
# Written for this build: makes the Resource class (namespace QuadeMex.Droid) from AndroidManifest.xml and Resources/
# with Debian's aapt, as the Android build does: file names are lowercased for aapt and keep their case in C#.
# Usage: aapt-resource.sh OUTPUT.cs WORKDIR
set -e
out=$1; work=$2
rm -rf "$work"; mkdir -p "$work/res" "$work/gen"
names=""
for f in Resources/*/*; do
    dir=$(basename "$(dirname "$f")"); file=$(basename "$f"); lower=$(echo "$file" | tr 'A-Z' 'a-z')
    mkdir -p "$work/res/$dir"; cp "$f" "$work/res/$dir/$lower"
    class=$(echo "$dir" | sed 's/./\u&/')
    [ "$file" != "$lower" ] && names="$names -e /class.$class.{/,/}/s/\\b${lower%%.*}=/${file%%.*}=/"
done
aapt package -f -m -J "$work/gen" -M AndroidManifest.xml -S "$work/res"
{
    echo "namespace QuadeMex.Droid {"
    sed -n '/^public final class R {/,$p' "$work/gen/com/fenrevel/SelteZo/R.java" \
        | sed -e 's/^public final class R {/public partial class Resource {/' \
              -e 's/public static final class \([a-z]\)\([A-Za-z]*\) {/public partial class \u\1\2 {/' \
              -e 's/public static final int \([A-Za-z0-9_]*\)=\(0x[0-9a-f]*\);/public const int \1=\2;/' $names
    echo "}"
} > "$out"
