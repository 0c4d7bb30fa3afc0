#!/usr/bin/env bash
# Starts the service stand-in on the host and port that src/AudioURT/App.config names, over HTTPS
# with a local certificate that Mono trusts, runs the command given (with stubs/bin first on PATH
# and MONO_IOMAP=all), then stops the service. The certificates are made once, in .certs/.
set -u
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
host=$(sed -n 's/.*key="WebApiUrlHostName" value="\([^"]*\)".*/\1/p' "$root/src/AudioURT/App.config")
certs="$here/.certs"
if [ ! -f "$certs/localhost.pem" ]; then
    mkdir -p "$certs"
    # Mono finds a CA by its name, so each one made gets a name of its own.
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=AudioURT local CA $(date +%s)" \
        -keyout "$certs/ca.key" -out "$certs/ca.pem" 2>/dev/null || exit 1
    openssl req -newkey rsa:2048 -nodes -subj "/CN=localhost" \
        -keyout "$certs/localhost.key" -out "$certs/localhost.csr" 2>/dev/null || exit 1
    printf 'subjectAltName=DNS:localhost,IP:127.0.0.1\nextendedKeyUsage=serverAuth\n' > "$certs/ext.cnf"
    openssl x509 -req -in "$certs/localhost.csr" -CA "$certs/ca.pem" -CAkey "$certs/ca.key" -CAcreateserial \
        -days 825 -extfile "$certs/ext.cnf" -out "$certs/localhost.pem" 2>/dev/null || exit 1
    cert-sync --quiet --user "$certs/ca.pem" || exit 1
fi
dotnet build "$here" -c Release -o "$here/bin/service" -v q -nologo >/dev/null || exit 1
dotnet "$here/bin/service/AssessmentService.dll" --urls "https://$host" --contentRoot "$here" \
    --Kestrel:Certificates:Default:Path="$certs/localhost.pem" \
    --Kestrel:Certificates:Default:KeyPath="$certs/localhost.key" > "$here/service.log" 2>&1 &
service=$!
trap 'kill $service 2>/dev/null' EXIT
for _ in $(seq 1 60); do
    (exec 3<>"/dev/tcp/127.0.0.1/${host##*:}") 2>/dev/null && break
    sleep 0.5
done
export PATH="$root/stubs/bin:$PATH" MONO_IOMAP=all
"$@"
