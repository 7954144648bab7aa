#!/usr/bin/env bash
# Loads rows into a scratch database, runs each program in a terminal, compares the output.
cd "$(dirname "$0")"
export LC_ALL=C.UTF-8 PGHOST=localhost PGUSER=postgres PGPASSWORD=postgres
export ALURATUNES="Host=localhost;Database=aluratunes_test;Username=postgres;Password=postgres"
dotnet build 001_Aula3/src && dotnet build 002_Aula5/src || exit 1
psql -qc 'DROP DATABASE IF EXISTS aluratunes_test' -c 'CREATE DATABASE aluratunes_test'
psql -q -v ON_ERROR_STOP=1 -d aluratunes_test -f db/AluraTunes.sql -f - <<'SQL' || exit 1
INSERT INTO "Funcionarios" ("PrimeiroNome", "Sobrenome", "DataNascimento") VALUES
  ('Ana', 'Silva', '1980-03-20'), ('Bia', 'Lima', '1975-03-02'), ('Caio', 'Reis', NULL), ('Davi', 'Melo', '1990-07-09');
INSERT INTO "NotaFiscal" ("ClienteId", "DataNotaFiscal") VALUES (17, '2009-01-05'), (17, '2009-02-10'), (17, '2010-01-03'), (5, '2009-01-20');
INSERT INTO "ItemNotaFiscal" VALUES (1, 0.99, 2), (1, 1.99, 1), (2, 0.99, 1), (3, 1.50, 3), (4, 9.99, 1);
SQL
passed=0 failed=0
check() { # project, expected output
  got=$(echo | TERM=dumb script -qec "dotnet run --no-build --project $1" /dev/null | tr -d '\r' | grep .)
  if [ "$got" = "$2" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); printf 'FAIL %s:\n%s\n' "$1" "$got"; fi
}
check 001_Aula3/src "$(for m in $(seq 12); do echo "Mês: $m"; case $m in
  3) printf '02/03\tBia Lima\n20/03\tAna Silva\n' ;; 7) printf '09/07\tDavi Melo\n' ;; esac; done)"
check 002_Aula5/src "$(printf '2009\t1\t3.97\n2009\t2\t0.99\n2010\t1\t4.50')"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
