-- Part of the Oracle stand-in (see OracleConnection.cs): the part of Oracle's dictionary that the
-- program's Oracle builder reads, computed from information_schema for the current database.
-- Loaded by stubs/start-db.sh into the Oracle-mode MariaDB's database orcl.
CREATE OR REPLACE VIEW USER_TABLES AS
  SELECT TABLE_NAME FROM information_schema.TABLES
  WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE';

CREATE OR REPLACE VIEW USER_TAB_COMMENTS AS
  SELECT TABLE_NAME, 'TABLE' AS TABLE_TYPE, TABLE_COMMENT AS COMMENTS FROM information_schema.TABLES
  WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE';

CREATE OR REPLACE VIEW USER_COL_COMMENTS AS
  SELECT TABLE_NAME, COLUMN_NAME, COLUMN_COMMENT AS COMMENTS FROM information_schema.COLUMNS
  WHERE TABLE_SCHEMA = DATABASE();

CREATE OR REPLACE VIEW USER_CONSTRAINTS AS
  SELECT CONSTRAINT_NAME,
         CASE CONSTRAINT_TYPE WHEN 'PRIMARY KEY' THEN 'P' WHEN 'UNIQUE' THEN 'U' WHEN 'FOREIGN KEY' THEN 'R' ELSE 'C' END
           AS CONSTRAINT_TYPE,
         TABLE_NAME
  FROM information_schema.TABLE_CONSTRAINTS WHERE CONSTRAINT_SCHEMA = DATABASE();

CREATE OR REPLACE VIEW USER_CONS_COLUMNS AS
  SELECT CONSTRAINT_NAME, TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION AS POSITION
  FROM information_schema.KEY_COLUMN_USAGE WHERE CONSTRAINT_SCHEMA = DATABASE();

DELIMITER $$
CREATE OR REPLACE PACKAGE DBMS_METADATA AS
  FUNCTION GET_DDL(object_type VARCHAR2, name VARCHAR2) RETURN CLOB;
END;
$$
-- A table's create statement with Oracle's type names; only object_type 'TABLE' is known.
CREATE OR REPLACE PACKAGE BODY DBMS_METADATA AS
  FUNCTION GET_DDL(object_type VARCHAR2, name VARCHAR2) RETURN CLOB AS
    col_list CLOB;
    key_list CLOB;
  BEGIN
    SELECT GROUP_CONCAT('"' || COLUMN_NAME || '" ' ||
             CASE WHEN DATA_TYPE IN ('varchar', 'char') THEN 'VARCHAR2(' || CHARACTER_MAXIMUM_LENGTH || ')'
                  WHEN DATA_TYPE IN ('decimal', 'tinyint', 'smallint', 'mediumint', 'int', 'bigint')
                    THEN 'NUMBER(' || NUMERIC_PRECISION || ',' || NUMERIC_SCALE || ')'
                  WHEN DATA_TYPE IN ('float', 'double') THEN 'FLOAT'
                  WHEN DATA_TYPE IN ('date', 'datetime', 'timestamp') THEN 'DATE'
                  WHEN DATA_TYPE LIKE '%blob' THEN 'BLOB'
                  WHEN DATA_TYPE LIKE '%text' THEN 'CLOB'
                  ELSE UPPER(DATA_TYPE) END ||
             CASE WHEN IS_NULLABLE = 'NO' THEN ' NOT NULL' ELSE '' END
             ORDER BY ORDINAL_POSITION SEPARATOR ', ')
      INTO col_list FROM information_schema.COLUMNS
      WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = name;
    SELECT GROUP_CONCAT('"' || COLUMN_NAME || '"' ORDER BY ORDINAL_POSITION SEPARATOR ', ')
      INTO key_list FROM information_schema.KEY_COLUMN_USAGE
      WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = name AND CONSTRAINT_NAME = 'PRIMARY';
    RETURN 'CREATE TABLE "' || name || '" (' || col_list ||
           CASE WHEN key_list IS NULL THEN '' ELSE ', PRIMARY KEY (' || key_list || ')' END || ')';
  END;
END;
$$
DELIMITER ;
