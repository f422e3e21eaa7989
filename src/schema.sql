-- RENVETRO 数据库表 (PostgreSQL, 代替 Oracle); 可重复执行
set client_min_messages = warning;
create table if not exists BD_DEPARTMENT (BUM_ID integer primary key, BUM_MC varchar(100) not null, BUM_SJID integer);
create table if not exists BD_USER (USE_ID integer primary key, USE_CODE varchar(50) not null, USE_MC varchar(100), USE_PWD varchar(100),
	BUM_ID integer, JSE_ID integer, USE_ZT integer);
create table if not exists BD_ROLE (JSE_ID integer primary key, JSE_MC varchar(100) not null);
create table if not exists BD_MENU (MNU_ID integer primary key, MNU_MC varchar(100) not null, MNU_FID integer, MNU_URL varchar(200), MNU_SX integer);
create table if not exists BD_ROLEMENU (JSD_ID numeric, MNU_ID numeric, JSE_ID integer, primary key (JSD_ID, MNU_ID));
create table if not exists BD_POVERMACHINE (DJID numeric primary key, MC varchar(100));
create table if not exists TB_CLLTF (ID integer primary key, MC varchar(100) not null);
create table if not exists TB_DDJ (BIANHAO integer primary key, MC varchar(100) not null);
create table if not exists TB_DJSKCB (ID integer primary key, JH varchar(100) not null);
create table if not exists TB_JSLX (ID integer primary key, MC varchar(100) not null);
create table if not exists TB_QDJ (ID integer primary key, MC varchar(100) not null);
create table if not exists TB_SGFS (ID integer primary key, MC varchar(100) not null);
create table if not exists TB_SKJS (ID integer primary key, MC varchar(100) not null);
create table if not exists SKGYSJB (ID numeric primary key, JH varchar(100), SJR varchar(50), WTR varchar(50), SJZT integer, SHZT integer,
	SHR varchar(50), SHWTGYY varchar(500), SKOK integer, ZYOK integer, CSRQ timestamp, SJJS numeric);
create table if not exists YGCS (ID integer primary key, SKGYSJB_ID numeric, KC integer, JS numeric);
create table if not exists TB_CST_INFO (CST_TYPE varchar(50), CST_CODE varchar(50), CST_MC varchar(100), primary key (CST_TYPE, CST_CODE));
create table if not exists TB_TEMPLATE_MENU (TMP_ID integer primary key, TMP_FID integer, TMP_MC varchar(100) not null, TMP_MS varchar(500),
	TMP_SX integer, TMP_URL varchar(200), TMP_ZT integer, TYP_CODE integer);
create table if not exists TB_WORKFLOW_LOG (LOG_ID integer primary key, OBJ_ID varchar(50) not null, USE_CODE varchar(50), LOG_JG varchar(50),
	LOG_YJ varchar(500), LOG_SJ timestamp);
