#!/usr/bin/env bash
# Tests each popup through the running site, as a browser would: ./test.sh
cd "$(dirname "$0")"
port=18080
while (: >/dev/tcp/127.0.0.1/$port) 2>/dev/null; do port=$((port + 1)); done
./start.sh $port >/dev/null 2>&1 &
trap 'kill $!; wait' EXIT
B=http://127.0.0.1:$port jar=$(mktemp) pass=0 fail=0
for i in $(seq 180); do curl -sf $B/ >/dev/null && break; sleep 1; done
get() { curl -s -b $jar -c $jar $B$1; }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$page"; }
# press URL NAME=VALUE...: posts $page back to URL with these fields, the button pressed among them
press() {
	local a=(--data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)")
	for f in "${@:2}"; do a+=(--data-urlencode "$f"); done
	curl -s -b $jar -c $jar $B$1 "${a[@]}"
}
has() { grep -q${2:-F} -- "$1" <<<"$out" || { echo "  missing: $1"; ok=0; }; }
lacks() { ! grep -qF -- "$1" <<<"$out" || { echo "  still there: $1"; ok=0; }; }

message_popup() {
	page=$(get /Default.aspx)
	out=$(press /Default.aspx message=Message "title=T &1" "summary=S <2>" "text=X \"3\"")
	has "window.open('/Message/Message.aspx', '_blank', 'width=600,height=500');"
	out=$(get /Message/Message.aspx); has "T &amp;1"; has "S &lt;2&gt;"; has "X &quot;3&quot;"
	out=$(get /Message/Message.aspx); lacks "T &amp;1"; lacks "S &lt;2&gt;"; lacks "X &quot;3&quot;"
	press /Default.aspx message=Message >/dev/null
	out=$(get /Error/Error.aspx); has "Warning 35006"; has "Null InitView overload in MessageApplet"
}
exception_popup() {
	page=$(get /Default.aspx); press /Default.aspx error=Error "text=Broken & gone" >/dev/null
	out=$(get /Error/Error.aspx)
	has "Uncaught exception"; has "</legend>Broken &amp; gone"; has "<pre>System.Exception: Broken &amp; gone"
}
report_details() {
	page=$(get /Default.aspx); press /Default.aspx error=Error text=x >/dev/null
	out=$(get /Error/Error.aspx)
	has 'eddy="errors@localhost" fname="[0-9-]+err\.htm" fpath="/Log/" froot="http://127\.0\.0\.1/"' E
}
result_popup() {
	page=$(get /Default.aspx); press /Default.aspx result="Failed result" summary=Outer text=Inner >/dev/null
	out=$(get /Error/Error.aspx)
	has "Error 1"; has "</legend>Outer"; has "Results follow:"; has "Error 1: Outer"; has "Error 2: Inner"
}
# OK on a popup that was asked for again since it opened: its state is cleaned up
ok_closes() {
	for p in "Message/Message.aspx button1 message=Message" "Error/Error.aspx okButton error=Error"; do
		set -- $p
		page=$(get /Default.aspx); press /Default.aspx $3 text=Kept >/dev/null
		popup=$(get /$1); press /Default.aspx $3 text=Kept >/dev/null
		page=$popup; out=$(press /$1 $2=OK); has "window.close();"
		out=$(get /$1); lacks Kept
	done
}

for t in message_popup exception_popup report_details result_popup ok_closes; do
	ok=1; $t
	if [ $ok = 1 ]; then pass=$((pass + 1)); echo "ok $t"; else fail=$((fail + 1)); echo "FAIL $t"; fi
done
echo "$pass passed, $fail failed"
[ $fail = 0 ]
