#!/bin/sh
# Stand-in for the licence server's certificate: makes a self-signed certificate for 127.0.0.1 and
# localhost (needs openssl; 127.0.0.1 is also named as a DNS name, the form Mono's TLS matches),
# stores it as the .pfx that LicenceServer loads, and trusts it through Mono's own store
# (~/.config/.mono/new-certs/Trust/<subject hash>.0).
set -e
dir="${XDG_CONFIG_HOME:-$HOME/.config}/brareLor-licence"
trust="$HOME/.config/.mono/new-certs/Trust"
mkdir -p "$dir" "$trust"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1" \
    -addext "subjectAltName=IP:127.0.0.1,DNS:127.0.0.1,DNS:localhost" \
    -keyout "$dir/server.key" -out "$dir/server.pem" 2>/dev/null
# Mono reads PKCS#12 only with the older algorithms.
openssl pkcs12 -export -in "$dir/server.pem" -inkey "$dir/server.key" -out "$dir/server.pfx" -passout pass: \
    -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
cp "$dir/server.pem" "$trust/$(openssl x509 -subject_hash -noout -in "$dir/server.pem").0"
echo "$dir/server.pfx"
