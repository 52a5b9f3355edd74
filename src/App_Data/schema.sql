CREATE TABLE IF NOT EXISTS "tabA" (a text PRIMARY KEY, b text, c text);
CREATE TABLE IF NOT EXISTS "tabX" (x text PRIMARY KEY, y text, z text);
