CREATE TABLE "Funcionarios" ("FuncionarioId" serial PRIMARY KEY, "PrimeiroNome" text, "Sobrenome" text, "DataNascimento" date);
CREATE TABLE "NotaFiscal" ("NotaFiscalId" serial PRIMARY KEY, "ClienteId" int, "DataNotaFiscal" timestamp);
CREATE TABLE "ItemNotaFiscal" ("NotaFiscalId" int REFERENCES "NotaFiscal", "PrecoUnitario" numeric(10,2), "Quantidade" int);
CREATE FUNCTION ps_Itens_Por_Cliente(clienteId int) RETURNS TABLE ("DataNotaFiscal" timestamp, "Total" numeric) AS $$
  SELECT n."DataNotaFiscal", i."PrecoUnitario" * i."Quantidade"
  FROM "NotaFiscal" n JOIN "ItemNotaFiscal" i ON i."NotaFiscalId" = n."NotaFiscalId"
  WHERE n."ClienteId" = clienteId
$$ LANGUAGE sql;
