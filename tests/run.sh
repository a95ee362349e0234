#!/usr/bin/env bash
# Builds and starts the program on its own loopback ports through start.sh, then runs each job of
# the student import with curl and a cookie jar, on new.xlsx and repeat.xlsx beside this script.
# The store starts empty; what was in src/App_Data/students.json before is put back afterwards.
set -uo pipefail
cd "$(dirname "$0")/.."
PORT=${TEST_PORT:-18080}
base=http://127.0.0.1:$PORT
store=src/App_Data/students.json
tmp=$(mktemp -d)
[ ! -f $store ] || mv $store "$tmp/students.json"
PORT=$PORT bash start.sh > "$tmp/start.log" 2>&1 &
server=$!
stop() {
    kill $server 2>/dev/null; wait $server
    rm -f $store; [ ! -f "$tmp/students.json" ] || mv "$tmp/students.json" $store
    rm -rf "$tmp"
}
trap stop EXIT
for _ in $(seq 300); do
    curl -sf -o /dev/null $base/ && break
    kill -0 $server 2>/dev/null || { cat "$tmp/start.log"; echo "0 passed, 1 failed"; exit 1; }
    sleep 1
done

passed=0 failed=0
check() { # name, then a command that must succeed
    local name=$1; shift
    if "$@"; then passed=$((passed + 1)); echo "ok   $name"; else failed=$((failed + 1)); echo "FAIL $name"; fi
}
get() { curl -sS -b "$tmp/jar" -c "$tmp/jar" "$@"; }
has() { grep -qF -- "$2" <<< "$1"; }
students() { get $base/StudentMaster/GetSearchResult; }

upload_saves_new_students() {
    local form answer list
    form=$(get $base/ExportImportInformation/Index)
    has "$form" 'enctype="multipart/form-data"' && has "$form" 'type="file" name="File"' || return 1
    answer=$(get -o /dev/null -w '%{http_code} %{redirect_url}' -F File=@tests/new.xlsx $base/ExportImportInformation/Index)
    [ "$answer" = "302 $base/StudentMaster/GetSearchResult" ] || return 1
    list=$(students)
    has "$list" '<td>101</td><td>Asha Patel</td>' && has "$list" '<td>A&lt;7</td><td>Bina Shah</td>'
}

upload_without_file_shows_form_again() {
    local answer
    answer=$(get -w '%{http_code}' -F x=1 $base/ExportImportInformation/Index)
    has "$answer" 'type="file"' && [ "${answer: -3}" = 200 ]
}

repeated_gr_nos_ask_first() {
    local page
    page=$(get -F File=@tests/repeat.xlsx $base/ExportImportInformation/Index)
    has "$page" '<h5>  101<br/>A&lt;7<br/> </h5>' && has "$page" 'Following Gr-No already Exists' || return 1
    ! has "$(students)" 'Chetan Rao'
}

yes_saves_the_upload() {
    local page list
    page=$(get --data Btn_yes=YES $base/ExportImportInformation/Index)
    has "$page" 'File uploaded successfully.' || return 1
    list=$(students)
    has "$list" '<td>101</td><td>Asha R. Patel</td>' && has "$list" '<td>A&lt;7</td><td>Bina K. Shah</td>' &&
        has "$list" '<td>103</td><td>Chetan Rao</td>' && ! has "$list" 'Asha Patel' || return 1
    page=$(get -w '%{http_code}' --data Btn_yes=YES $base/ExportImportInformation/Index)
    has "$page" 'File uploaded successfully.' && [ "${page: -3}" = 200 ] && [ "$(students)" = "$list" ]
}

no_has_jquery_and_a_target() {
    local page
    page=$(get -F File=@tests/repeat.xlsx $base/ExportImportInformation/Index)
    has "$page" 'Btn_nno' && has "$page" '../StudentMaster/GetSearchResult' || return 1
    [ "$(grep -n -m1 -F '/Scripts/jquery.min.js' <<< "$page" | cut -d: -f1)" -lt "$(grep -n -m1 -F '<script>' <<< "$page" | cut -d: -f1)" ] &&
        get -f -o /dev/null $base/Scripts/jquery.min.js &&
        get -f -o /dev/null $base/ExportImportInformation/../StudentMaster/GetSearchResult
}

check "upload saves new students and GetSearchResult lists them" upload_saves_new_students
check "upload without a file shows the form again" upload_without_file_shows_form_again
check "repeated Gr-Nos are listed, encoded, and nothing is saved" repeated_gr_nos_ask_first
check "YES saves the kept upload; a second YES saves nothing" yes_saves_the_upload
check "NO: jQuery loads before the page's script, its target answers" no_has_jquery_and_a_target
echo "$passed passed, $failed failed"
[ $failed = 0 ]
