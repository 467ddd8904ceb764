-- COSFIM 서버 DB 스키마 (MariaDB 10.11 용).
-- COSFIM.Provider(BaseProvider 등)와 COSFIMForms/FLDWAV/COSFIMSimulator/MessageMgr 화면이 보내는 SQL이 쓰는 테이블과 칼럼만 둡니다.
-- 원래 서버는 Oracle 이었으므로 SQL은 sql_mode=ORACLE 세션에서 그대로 실행됩니다
-- (stubs/WebService 의 COSFIMWebService 가 세션마다 설정). Oracle 에 있고 MariaDB 10.11 에 없는
-- 함수(to_date, to_number)는 아래 저장 함수로 둡니다.
-- 문자열 비교와 정렬은 Oracle 처럼 대소문자를 가리는 이진 비교(utf8mb4_bin)입니다.
-- 시각은 모두 문자열(yyyyMMdd, yyyyMMddHH, yyyyMMddHHmm)로 저장합니다.

SET NAMES utf8mb4;
SET sql_mode = '';

-- ------------------------------------------------------------------
-- Oracle 함수
-- ------------------------------------------------------------------

-- to_date(문자열, 형식): 프로그램은 날짜 차 "to_number(to_date(a, f) - to_date(b, f))" 로만 씁니다
-- (BaseProvider.cs GetBLCTable 등). MariaDB 에서 DATETIME 끼리의 뺄셈은 일 수가 아니므로,
-- 이 함수는 날짜를 0년부터의 일 수(소수부는 하루 중 시각)로 돌려 줍니다. 그래서 두 값의 차는
-- Oracle 처럼 일 단위 수가 됩니다. 형식 문자는 YYYY, MM, DD, HH24, HH, MI, SS 를 받습니다.
DROP FUNCTION IF EXISTS TO_DATE;
CREATE FUNCTION TO_DATE(value VARCHAR(64), format VARCHAR(64)) RETURNS DOUBLE DETERMINISTIC
    RETURN TO_DAYS(STR_TO_DATE(value,
        REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(UPPER(format),
            'HH24', '%H'), 'MI', '%i'), 'YYYY', '%Y'), 'MM', '%m'), 'DD', '%d'), 'HH', '%H'), 'SS', '%s')))
        + TIME_TO_SEC(STR_TO_DATE(value,
        REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(UPPER(format),
            'HH24', '%H'), 'MI', '%i'), 'YYYY', '%Y'), 'MM', '%m'), 'DD', '%d'), 'HH', '%H'), 'SS', '%s'))) / 86400;

-- to_number(값): 수로 바꿉니다.
DROP FUNCTION IF EXISTS TO_NUMBER;
CREATE FUNCTION TO_NUMBER(value DOUBLE) RETURNS DOUBLE DETERMINISTIC
    RETURN value;

-- ------------------------------------------------------------------
-- 사용자
-- ------------------------------------------------------------------

-- 기관 (ORGCD, ORGNM: COSFIMForms UserMgrForm.cs, COSFIMProvider DataBaseProvider.Login)
CREATE TABLE ORG (
    ORGCD   VARCHAR(10)  NOT NULL PRIMARY KEY,
    ORGNM   VARCHAR(100)
);

-- 사용자 (COSFIMProvider DataBaseProvider.Login, BaseProvider.GetPowerTable/GetPower, COSFIMForms UserMgrForm/DamPowerForm)
-- USRPW 는 평문, POWER 는 Power 열거형 이름 또는 값(Administrator=0, Master=10, Normal=20, SubNormal=30),
-- POWLIST 는 쉼표로 나눈 수계(7자리로 0 채움)와 댐 코드 목록입니다. ORG 는 기관 이름(COSFIMProvider SearchOptList 의 c.ORG)입니다.
CREATE TABLE DUBUSRIF (
    USRID   VARCHAR(20)  NOT NULL PRIMARY KEY,
    USRNM   VARCHAR(50),
    USRPW   VARCHAR(50),
    DEPT    VARCHAR(100),
    DUTY    VARCHAR(50),
    ORGCD   VARCHAR(10),
    ORG     VARCHAR(100),
    POWER   VARCHAR(20),
    POWLIST VARCHAR(2000),
    EMPNO   VARCHAR(20)
);

-- ------------------------------------------------------------------
-- 관측 자료 (COSFIMProvider BaseProvider.HydroLoadData, COSFIMForms CreateQuery.cs)
-- ------------------------------------------------------------------

-- 일 자료: OBSYMD = yyyyMMdd
CREATE TABLE DUADTRF (
    OBSYMD  VARCHAR(8)   NOT NULL,
    RFOBSCD VARCHAR(10)  NOT NULL,
    RF      DOUBLE,
    PRIMARY KEY (OBSYMD, RFOBSCD)
);

CREATE TABLE DUADTWL (
    OBSYMD  VARCHAR(8)   NOT NULL,
    WLOBSCD VARCHAR(10)  NOT NULL,
    WL      DOUBLE,
    PRIMARY KEY (OBSYMD, WLOBSCD)
);

CREATE TABLE DUADTDAMIF (
    OBSYMD   VARCHAR(8)  NOT NULL,
    DAMCD    VARCHAR(10) NOT NULL,
    RWL      DOUBLE,
    EDQTY    DOUBLE,
    ETCEDQTY DOUBLE,
    SPDQTY   DOUBLE,
    ETCDQTY1 DOUBLE,
    ETCDQTY2 DOUBLE,
    ETCDQTY3 DOUBLE,
    OTLTDQTY DOUBLE,
    ITQTY1   DOUBLE,
    ITQTY2   DOUBLE,
    ITQTY3   DOUBLE,
    ETCIQTY1 DOUBLE,
    PRIMARY KEY (OBSYMD, DAMCD)
);

-- 시 자료: OBSDH = yyyyMMddHH
CREATE TABLE DUBHRRF (
    OBSDH   VARCHAR(10)  NOT NULL,
    RFOBSCD VARCHAR(10)  NOT NULL,
    HRRF    DOUBLE,
    PRIMARY KEY (OBSDH, RFOBSCD)
);

CREATE TABLE DUBHRWL (
    OBSDH   VARCHAR(10)  NOT NULL,
    WLOBSCD VARCHAR(10)  NOT NULL,
    HRWL    DOUBLE,
    PRIMARY KEY (OBSDH, WLOBSCD)
);

CREATE TABLE DUBHRDAMIF (
    OBSDH    VARCHAR(10) NOT NULL,
    DAMCD    VARCHAR(10) NOT NULL,
    RWL      DOUBLE,
    EDQTY    DOUBLE,
    ETCEDQTY DOUBLE,
    SPDQTY   DOUBLE,
    ETCDQTY1 DOUBLE,
    ETCDQTY2 DOUBLE,
    ETCDQTY3 DOUBLE,
    OTLTDQTY DOUBLE,
    ITQTY1   DOUBLE,
    ITQTY2   DOUBLE,
    ITQTY3   DOUBLE,
    PRIMARY KEY (OBSDH, DAMCD)
);

-- 분 자료: OBSDHM = yyyyMMddHHmm, TRMDV = 시간 간격('10', '30')
CREATE TABLE DUBMMRF (
    OBSDHM  VARCHAR(12)  NOT NULL,
    TRMDV   VARCHAR(2)   NOT NULL,
    RFOBSCD VARCHAR(10)  NOT NULL,
    RF      DOUBLE,
    PRIMARY KEY (OBSDHM, TRMDV, RFOBSCD)
);

CREATE TABLE DUBMMWL (
    OBSDHM  VARCHAR(12)  NOT NULL,
    TRMDV   VARCHAR(2)   NOT NULL,
    WLOBSCD VARCHAR(10)  NOT NULL,
    WL      DOUBLE,
    PRIMARY KEY (OBSDHM, TRMDV, WLOBSCD)
);

CREATE TABLE DUBMMDAMIF (
    OBSDHM   VARCHAR(12) NOT NULL,
    TRMDV    VARCHAR(2)  NOT NULL,
    DAMCD    VARCHAR(10) NOT NULL,
    RWL      DOUBLE,
    EDQTY    DOUBLE,
    ETCEDQTY DOUBLE,
    SPDQTY   DOUBLE,
    ETCDQTY1 DOUBLE,
    ETCDQTY2 DOUBLE,
    ETCDQTY3 DOUBLE,
    OTLTDQTY DOUBLE,
    ITQTY1   DOUBLE,
    ITQTY2   DOUBLE,
    ITQTY3   DOUBLE,
    PRIMARY KEY (OBSDHM, TRMDV, DAMCD)
);

-- 레이더 강우 (BaseProvider.GetRainFall): RFRDRCD = 소유역 레이더 코드
CREATE TABLE DUBRADARRF (
    OBSDHM  VARCHAR(12)  NOT NULL,
    TRMDV   VARCHAR(2)   NOT NULL,
    RFRDRCD VARCHAR(10)  NOT NULL,
    RF      DOUBLE,
    PRIMARY KEY (OBSDHM, TRMDV, RFRDRCD)
);

-- ------------------------------------------------------------------
-- 파일 (BLOB). 올릴 때 행을 FLBIN='a' 로 넣고 FileUpLoad 로 내용을 채웁니다.
-- SEQNO 는 0으로 채운 번호(max+1)입니다.
-- ------------------------------------------------------------------

-- 시스템 파일 (SPEC, BLC): SYSFLTYPE '00' 댐, '01' 수계, '02' 기타(COSFIMForms BLCMgrForm.cs)
CREATE TABLE DUBSYSBINFL (
    SEQNO     VARCHAR(10)  NOT NULL PRIMARY KEY,
    SYSFLTYPE VARCHAR(2),
    HYDCD     VARCHAR(10),
    DAMCD     VARCHAR(10),
    APPLYDT   VARCHAR(12),
    HISTORY   VARCHAR(1000),
    REGDT     VARCHAR(12),
    FLSIZE    INT,
    FLNM      VARCHAR(200),
    FLBIN     LONGBLOB,
    USRID     VARCHAR(20)
);

-- 모식도 파일: TYPE = ModelType (0 COSFIM, 1 FLDWAV)
CREATE TABLE DUBDIABINFL (
    SEQNO   VARCHAR(10)  NOT NULL PRIMARY KEY,
    TYPE    VARCHAR(2),
    HYDCD   VARCHAR(10),
    DAMCD   VARCHAR(10),
    HISTORY VARCHAR(1000),
    REGDT   VARCHAR(12),
    FLBIN   LONGBLOB
);

-- 분석 결과 종류 (BaseProvider.OptFileListDownLoad)
CREATE TABLE DUBPLTTYPE (
    PLTTYPE VARCHAR(10)  NOT NULL PRIMARY KEY,
    PLTNM   VARCHAR(100)
);

-- 분석 결과 파일 (Opt.zip, 그래프, 첨부): PLTNO = yyyy + 6자리 번호
CREATE TABLE DUBOPTBINFL_COSFIM (
    PLTNO    VARCHAR(10)  NOT NULL PRIMARY KEY,
    HYDCD    VARCHAR(10),
    DAMCD    VARCHAR(10),
    PLTTYPE  VARCHAR(10),
    CONTENTS VARCHAR(2000),
    REGDT    VARCHAR(12),
    PLTDT    VARCHAR(12),
    FLSIZE   INT,
    FLNM     VARCHAR(200),
    FLBIN    LONGBLOB,
    PICSIZE  INT,
    PICNM    VARCHAR(200),
    PICBIN   LONGBLOB,
    ETCSIZE  INT,
    ETCNM    VARCHAR(200),
    ETCBIN   LONGBLOB,
    USRID    VARCHAR(20),
    DELFLAG  VARCHAR(1)   NOT NULL DEFAULT '0'
);

-- FLDWAV 시스템 파일
CREATE TABLE DUBSYSFLDBINFL (
    SEQNO     VARCHAR(10)  NOT NULL PRIMARY KEY,
    SYSFLTYPE VARCHAR(2),
    HYDCD     VARCHAR(10),
    APPLYDT   VARCHAR(12),
    HISTORY   VARCHAR(1000),
    REGDT     VARCHAR(12),
    FLSIZE    INT,
    FLNM      VARCHAR(200),
    FLBIN     LONGBLOB
);

-- FLDWAV 하도 조도 파일
CREATE TABLE DUBSYSFLDBINROUG (
    SEQNO   VARCHAR(10)  NOT NULL PRIMARY KEY,
    HYDCD   VARCHAR(10),
    APPLYDT VARCHAR(12),
    HISTORY VARCHAR(1000),
    FLSIZE  INT,
    FLNM    VARCHAR(200),
    FLBIN   LONGBLOB
);

-- FLDWAV 결과(수위) 파일
CREATE TABLE DUBFLDWLBINFL (
    SEQNO    VARCHAR(10)  NOT NULL PRIMARY KEY,
    HYDCD    VARCHAR(10),
    TIMEUNIT VARCHAR(4),
    STARTDT  VARCHAR(12),
    TOTHR    VARCHAR(6),
    REGDT    VARCHAR(12),
    HISTORY  VARCHAR(1000),
    PRETIME  VARCHAR(6),
    USRID    VARCHAR(20),
    FLBIN    LONGBLOB
);

-- FLDWAV FWI 파일
CREATE TABLE DUBFLDBINFL (
    SEQNO   VARCHAR(10)  NOT NULL PRIMARY KEY,
    HYDCD   VARCHAR(10),
    REGDT   VARCHAR(12),
    HISTORY VARCHAR(1000),
    USRID   VARCHAR(20),
    FLBIN   LONGBLOB
);

-- ------------------------------------------------------------------
-- 분석 결과와 매개변수
-- ------------------------------------------------------------------

-- 댐별 대표 결과 (BaseProvider.DamQuery)
CREATE TABLE DUBDAMRPT_COSFIM (
    PLTNO      VARCHAR(10)  NOT NULL,
    HYDCD      VARCHAR(10),
    DAMCD      VARCHAR(10),
    SDAMFLAG   VARCHAR(2),
    RFSTDT     VARCHAR(12),
    RFEDDT     VARCHAR(12),
    OBSRF      DOUBLE,
    OBSDAMWL   DOUBLE,
    OBSINF     DOUBLE,
    RFSHAP     DOUBLE,
    FORCRF     DOUBLE,
    TOTRF      DOUBLE,
    BASEFL     DOUBLE,
    PEAKWL     DOUBLE,
    PEAKWLDT   VARCHAR(12),
    PEAKINF    DOUBLE,
    PEAKINFDT  VARCHAR(12),
    PEAKDIS    DOUBLE,
    PEAKDISDT  VARCHAR(12),
    TOTINF     DOUBLE,
    TOTDIS     DOUBLE,
    RUNOFFRAT  DOUBLE,
    BEFRFWL    DOUBLE,
    BEFRFWLDT  VARCHAR(12),
    BEFDISWL   DOUBLE,
    BEFDISWLDT VARCHAR(12),
    FINDISWL   DOUBLE,
    FINDISWLDT VARCHAR(12),
    APDIS      DOUBLE,
    APDISDT    VARCHAR(12),
    SPIL       DOUBLE,
    FLCTLQ     DOUBLE,
    FLCTLRAT   DOUBLE,
    FLCTLUSER  DOUBLE,
    DISRAT     DOUBLE,
    STORAT     DOUBLE,
    OBSTUB     DOUBLE,
    OBSSPL     DOUBLE,
    PEAKTUB    DOUBLE,
    PEAKSPL    DOUBLE
);

-- 댐 하류 지점별 대표 결과 (BaseProvider.HnQuery)
CREATE TABLE DUBDAMDSRPT_COSFIM (
    PLTNO        VARCHAR(10)  NOT NULL,
    HYDCD        VARCHAR(10),
    WLOBSCD      VARCHAR(10),
    WLOBSNM      VARCHAR(50),
    OBSRF        DOUBLE,
    OBSWL        DOUBLE,
    OBSQ         DOUBLE,
    TOTRF        DOUBLE,
    FORCPKWLWO   DOUBLE,
    FORCPKWLWODT VARCHAR(12),
    FORCPKWLW    DOUBLE,
    FORCPKWLWDT  VARCHAR(12),
    FORCPKQWO    DOUBLE,
    FORCPKQWODT  VARCHAR(12),
    FORCPKQW     DOUBLE,
    FORCPKQWDT   VARCHAR(12),
    FORCRFBN_1   DOUBLE,
    FORCRFBN_2   DOUBLE,
    FORCRFBN_3   DOUBLE,
    FORCRFBN_4   DOUBLE,
    FORCRFBN_5   DOUBLE,
    FORCRFBN_6   DOUBLE,
    FORCRFBN_7   DOUBLE,
    FORCRFBN_8   DOUBLE,
    FORCRFBN_9   DOUBLE,
    FORCRFBN_10  DOUBLE
);

-- 분석 결과의 소유역 매개변수 (BaseProvider.ParameterUpQuery)
CREATE TABLE DUBMBSNPM (
    BBSNCD VARCHAR(10)  NOT NULL,
    PLTNO  VARCHAR(10)  NOT NULL,
    MBSNCD VARCHAR(10)  NOT NULL,
    MBSNNM VARCHAR(100),
    PMTP_1 VARCHAR(20),
    PMTP_2 VARCHAR(20),
    PM1    DOUBLE,
    PM2    DOUBLE,
    PM3    DOUBLE,
    PM4    DOUBLE,
    PM5    DOUBLE,
    PM6    DOUBLE,
    PM7    DOUBLE,
    PM8    DOUBLE
);

-- 대표 매개변수 (BaseProvider.RepresentationParameterUpQuery)
CREATE TABLE DUBRPPM (
    REGDT  VARCHAR(14)  NOT NULL,
    HYDCD  VARCHAR(10),
    BBSNCD VARCHAR(10)  NOT NULL,
    MBSNCD VARCHAR(10)  NOT NULL,
    MBSNNM VARCHAR(100),
    PMTP_1 VARCHAR(20),
    PMTP_2 VARCHAR(20),
    PM1    DOUBLE,
    PM2    DOUBLE,
    PM3    DOUBLE,
    PM4    DOUBLE,
    PM5    DOUBLE,
    PM6    DOUBLE,
    PM7    DOUBLE,
    PM8    DOUBLE
);

CREATE TABLE DUBRPPMLIST (
    REGDT  VARCHAR(14)  NOT NULL,
    HYDCD  VARCHAR(10),
    BBSNCD VARCHAR(10),
    TITLE  VARCHAR(200),
    USRID  VARCHAR(20),
    BBSNNM VARCHAR(100)
);

-- ------------------------------------------------------------------
-- 버전 (BaseProvider.GetVersion): CSTYPE = VersionType 값 두 자리
-- ------------------------------------------------------------------
CREATE TABLE DUBCSVER (
    CSTYPE VARCHAR(2)   NOT NULL PRIMARY KEY,
    VER    VARCHAR(20)
);

-- ------------------------------------------------------------------
-- 강우 예보 (BaseProvider.RdapsSelectQuery, Rdaps_update_SelectQuery): TM = yyyyMMddHH
-- ------------------------------------------------------------------
CREATE TABLE KPPM_1HR_COSFIM (
    DAMCD  VARCHAR(10)  NOT NULL,
    TM     VARCHAR(10)  NOT NULL,
    RN_AVG DOUBLE,
    RN_MIX DOUBLE,
    RN_25P DOUBLE,
    PRIMARY KEY (DAMCD, TM)
);

CREATE TABLE KPPM_1HR_DBASE1 (
    DAMCD VARCHAR(10)  NOT NULL,
    TM    VARCHAR(10)  NOT NULL,
    MODEL VARCHAR(10)  NOT NULL,
    RN    DOUBLE,
    PRIMARY KEY (DAMCD, TM, MODEL)
);

CREATE TABLE KPPM_COSFIM_UPDATE (
    TM_UPDATE VARCHAR(12)
);

-- ------------------------------------------------------------------
-- 시뮬레이터 (COSFIMSimulator, MessageMgr)
-- ------------------------------------------------------------------

-- 시나리오: ENDFLAG '0' 진행 중, '1' 끝남
CREATE TABLE DUBIMTBINFL (
    SEQNO    VARCHAR(7)   NOT NULL PRIMARY KEY,
    HYDCD    VARCHAR(10),
    DAMCD    VARCHAR(10),
    STARTDT  VARCHAR(12),
    RSTARTDT VARCHAR(12),
    REGDT    VARCHAR(12),
    TOTHR    VARCHAR(6),
    RATIO    VARCHAR(6),
    TIMEUNIT VARCHAR(4),
    HISTORY  VARCHAR(1000),
    KEYID    VARCHAR(20),
    ENDFLAG  VARCHAR(1)   DEFAULT '0',
    FLBIN    LONGBLOB
);

-- 훈련 결과
CREATE TABLE DUBIMTRBINFL (
    SEQNO     VARCHAR(7)   NOT NULL PRIMARY KEY,
    USRID     VARCHAR(20),
    SENARIONO VARCHAR(7),
    DAMCD     VARCHAR(10),
    PTIME     VARCHAR(12),
    REGDT     VARCHAR(12),
    FLBIN     LONGBLOB
);

-- 첨부 파일
CREATE TABLE DUBIMTATTACHBINFL (
    SEQNO   VARCHAR(7)   NOT NULL PRIMARY KEY,
    REGDT   VARCHAR(12),
    HISTORY VARCHAR(1000),
    FLNM    VARCHAR(200),
    USRID   VARCHAR(20),
    FLBIN   LONGBLOB
);
