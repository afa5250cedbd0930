-- The Factory Order module's database: its tables, the function Mail_MessageInterpret and the rows
-- the product needs to run. Plain SQL; loaded into an empty database.

CREATE TABLE ORDER_MASTER (ORDER_ID integer PRIMARY KEY, ORDER_NO varchar(50));
CREATE TABLE GENEALOGY (GENO_KEY integer PRIMARY KEY, GENEALOGY_STRING varchar(500));
CREATE TABLE PART_MASTER (PART_ID integer PRIMARY KEY, PART_NO varchar(50), PART_DESC varchar(255), GENO_KEY integer,
  INT_REV_NO integer, BOM_CATEGORY integer);
CREATE TABLE BOM_HDR (BOM_ID integer PRIMARY KEY, PARENT_PART_ID integer);
CREATE TABLE BOM_DTL (BOM_ID integer, CHILD_PART_ID integer, QTY numeric);

-- FO_STATUS and FO_DTL.STATUS: 1 OPEN, 2 RELEASED, 3 CANCELLED.
CREATE TABLE FO_HDR (FO_ID integer PRIMARY KEY, FO_NO varchar(50), ORDER_ID integer, CREATED_BY varchar(50),
  CREATED_ON timestamp, RELEASED_BY varchar(50), RELEASED_ON timestamp, FO_STATUS integer);
CREATE TABLE FO_DTL (FO_ID integer, PART_ID integer, BOM_ID integer, QTY numeric, STATUS integer);

CREATE TABLE SYS_COUNTERS (COUNTER_NAME varchar(50) PRIMARY KEY, COUNTER_VALUE integer);
-- LAST_NO: the last number the template gave.
CREATE TABLE NGEN_TEMPLATE_MASTER (TEMPLATE_ID integer PRIMARY KEY, MODULE_ID integer, TEMPLATE_NAME varchar(100),
  TEMPLATE_FORMAT varchar(100), LAST_NO integer);

CREATE TABLE DCN_MST (DCN_ID integer PRIMARY KEY, DCN_REF_NO varchar(50), CR_ID integer, DCN_DESC varchar(255));
CREATE TABLE DCN_OBJECTS (DCN_ID integer, OBJECT_TYPE integer, OBJECT_ID integer, REVISION_NO integer);

CREATE TABLE USER_MASTER (LOGIN_NAME varchar(50) PRIMARY KEY, USER_NAME varchar(100), EMAIL varchar(255));
-- OBJECT_ID: Nucleus_Objects (12 Factory Order); ACCESS: 1 Create, 2 Modify, 3 Release, 4 Delete.
CREATE TABLE SM_USER_RIGHTS (LOGIN_NAME varchar(50), OBJECT_ID integer, ACCESS integer);
-- OBJECT_TYPE: BUSINESSOBJTYPE (12 FACTORYORDER). MESSGE is the body.
CREATE TABLE NOTIFICATION_TEMPLATE (TEMPLATE_ID integer PRIMARY KEY, OBJECT_TYPE integer, SUBJECT varchar(255), MESSGE varchar(4000));
CREATE TABLE EXTERNAL_MAIL_LIST (LIST_ID integer, EMAIL varchar(255));
CREATE TABLE USER_BOM_VIEW (LOGIN_NAME varchar(50), VIEW_STATUS integer);
CREATE TABLE FORM_CUSTOM_PROPERTIES (MODULE_NAME varchar(100), FORM_NAME varchar(100), CONTROL_NAME varchar(100),
  PROPERTY_NAME varchar(100), PROPERTY_VALUE varchar(1000));

-- The mail text of a business object, its tags replaced by the factory order's values (one row,
-- column MESSAGE): <FO_NO>, <ORDER_NO>, <CREATED_BY>, <STATUS>.
CREATE FUNCTION Mail_MessageInterpret(p_text varchar, p_id integer, p_objtype varchar, p_part varchar,
  p_a integer, p_b integer, p_serverid integer)
RETURNS TABLE (MESSAGE varchar) AS $$
  SELECT replace(replace(replace(replace(p_text,
           '<FO_NO>', coalesce(FH.FO_NO, '')),
           '<ORDER_NO>', coalesce(OM.ORDER_NO, '')),
           '<CREATED_BY>', coalesce(FH.CREATED_BY, '')),
           '<STATUS>', CASE FH.FO_STATUS WHEN 1 THEN 'OPEN' WHEN 2 THEN 'RELEASED' WHEN 3 THEN 'CANCELLED' ELSE '' END)::varchar
  FROM (SELECT p_id AS FO_ID) P
  LEFT JOIN FO_HDR FH ON FH.FO_ID = P.FO_ID
  LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = FH.ORDER_ID
$$ LANGUAGE sql;

INSERT INTO SYS_COUNTERS (COUNTER_NAME, COUNTER_VALUE) VALUES ('FO_ID', 0);
INSERT INTO NGEN_TEMPLATE_MASTER (TEMPLATE_ID, MODULE_ID, TEMPLATE_NAME, TEMPLATE_FORMAT, LAST_NO)
  VALUES (1, 12, 'Factory Order', 'FO-<PROJ_NO>-####', 0);
INSERT INTO USER_MASTER (LOGIN_NAME, USER_NAME, EMAIL) VALUES ('admin', 'Administrator', 'admin@factory.example');
INSERT INTO SM_USER_RIGHTS (LOGIN_NAME, OBJECT_ID, ACCESS) VALUES ('admin', 12, 1), ('admin', 12, 2), ('admin', 12, 3), ('admin', 12, 4);
INSERT INTO NOTIFICATION_TEMPLATE (TEMPLATE_ID, OBJECT_TYPE, SUBJECT, MESSGE)
  VALUES (1, 12, 'Factory order <FO_NO>', 'Factory order <FO_NO> of project <ORDER_NO>, created by <CREATED_BY>, is <STATUS>.');
