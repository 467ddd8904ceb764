-- COSFIM 서버 DB 의 작은 자료 (schema.sql 다음에 읽습니다).
-- 수계는 배포 트리(COSFIM/drive)의 시범강(1000)과 같은 코드를 씁니다:
--   강우관측소 3001001 가람, 3002001 나래, 3003001 시범
--   수위관측소 4001001 가람교, 4002001 시범교
--   댐 2001001 가람댐, 2002001 나래댐, 발전보 2003001 다솜보, 2004001 라온보
-- 관측 자료는 2024-07-01 00시부터 2024-07-03 23시까지 72시간의 호우 한 번입니다
-- (시 자료를 식으로 만들고, 10분 자료와 일 자료는 시 자료에서 만듭니다).
-- SPEC/BLC 파일(DUBSYSBINFL)은 COSFIMWebService.exe --load-files <폴더> 로 넣습니다.

SET NAMES utf8mb4;
SET sql_mode = '';

-- ------------------------------------------------------------------
-- 사용자: 권한마다 한 명 (비밀번호는 ID 와 같음)
-- ------------------------------------------------------------------
INSERT INTO ORG (ORGCD, ORGNM) VALUES
    ('1000', '본사'),
    ('2000', '시범강권역본부');

INSERT INTO DUBUSRIF (USRID, USRNM, USRPW, DEPT, DUTY, ORGCD, ORG, POWER, POWLIST, EMPNO) VALUES
    ('admin',     '관리자', 'admin',     '물관리처',   '처장', '1000', '본사', 'Administrator', NULL,                      '10001'),
    ('master',    '김수문', 'master',    '물관리처',   '부장', '1000', '본사', 'Master',        '1000000',                 '10002'),
    ('normal',    '이댐',   'normal',    '가람댐관리단', '차장', '2000', '시범강권역본부', 'Normal',        '1000000,2001001',         '20001'),
    ('subnormal', '박관측', 'subnormal', '나래댐관리단', '대리', '2000', '시범강권역본부', 'SubNormal',     '1000000,2002001',         '20002');

-- ------------------------------------------------------------------
-- 버전: 0.0.0.0 이면 프로그램이 서버에 더 새 버전이 있다고 보지 않아 자동 업데이트(외부 주소)를 하지 않습니다.
-- ------------------------------------------------------------------
INSERT INTO DUBCSVER (CSTYPE, VER) VALUES
    ('01', '0.0.0.0'), ('02', '0.0.0.0'), ('03', '0.0.0.0'), ('04', '0.0.0.0'), ('05', '0.0.0.0'),
    ('06', '0.0.0.0'), ('07', '0.0.0.0'), ('08', '0.0.0.0'), ('09', '0.0.0.0'), ('10', '0.0.0.0');

INSERT INTO DUBPLTTYPE (PLTTYPE, PLTNM) VALUES
    ('1', '예측'),
    ('2', '자동보정'),
    ('3', '모의운영'),
    -- Opt저장 (OptForm) 은 모의 방식(RiverSet ImitationMode)을 두 자리로 PLTTYPE 에 둔다.
    ('00', '단독'), ('01', '수계 전체'), ('02', '모의 연계'), ('03', '연속 모의');

-- ------------------------------------------------------------------
-- 시 자료: n = 0..71 시간, 강우는 n = 30 (07-02 06시)에 정점
-- ------------------------------------------------------------------
INSERT INTO DUBHRRF (OBSDH, RFOBSCD, HRRF)
WITH RECURSIVE h(n) AS (SELECT 0 UNION ALL SELECT n + 1 FROM h WHERE n < 71)
SELECT DATE_FORMAT(TIMESTAMP '2024-07-01 00:00:00' + INTERVAL n HOUR, '%Y%m%d%H'), s.code,
       ROUND(s.k * GREATEST(0, 12 - ABS(n - 30)), 1)
FROM h CROSS JOIN (
    SELECT '3001001' AS code, 1.5 AS k UNION ALL
    SELECT '3002001', 1.2 UNION ALL
    SELECT '3003001', 0.8) s;

INSERT INTO DUBHRWL (OBSDH, WLOBSCD, HRWL)
WITH RECURSIVE h(n) AS (SELECT 0 UNION ALL SELECT n + 1 FROM h WHERE n < 71)
SELECT DATE_FORMAT(TIMESTAMP '2024-07-01 00:00:00' + INTERVAL n HOUR, '%Y%m%d%H'), s.code,
       ROUND(s.base + s.rise * GREATEST(0, 1 - ABS(n - s.peak) / 18), 2)
FROM h CROSS JOIN (
    SELECT '4001001' AS code, 2.10 AS base, 3.5 AS rise, 36 AS peak UNION ALL
    SELECT '4002001', 1.60, 4.2, 40) s;

INSERT INTO DUBHRDAMIF (OBSDH, DAMCD, RWL, EDQTY, ETCEDQTY, SPDQTY, ETCDQTY1, ETCDQTY2, ETCDQTY3, OTLTDQTY, ITQTY1, ITQTY2, ITQTY3)
WITH RECURSIVE h(n) AS (SELECT 0 UNION ALL SELECT n + 1 FROM h WHERE n < 71)
SELECT DATE_FORMAT(TIMESTAMP '2024-07-01 00:00:00' + INTERVAL n HOUR, '%Y%m%d%H'), s.code,
       ROUND(s.wl + 2.0 * GREATEST(0, 1 - ABS(n - 40) / 30), 2),
       s.power, 0,
       ROUND(s.spill * GREATEST(0, 1 - ABS(n - 38) / 14), 1),
       0, 0, 0, 0,
       s.intake, 0, 0
FROM h CROSS JOIN (
    SELECT '2001001' AS code, 145.50 AS wl, 120.0 AS power, 600.0 AS spill, 5.0 AS intake UNION ALL
    SELECT '2002001', 92.40, 60.0, 250.0, 2.0 UNION ALL
    SELECT '2003001', 30.20, 80.0, 900.0, 0.0 UNION ALL
    SELECT '2004001', 20.10, 90.0, 1100.0, 0.0) s;

-- 10분 자료 (TRMDV '10'): 강우는 시 강우를 6등분, 수위와 댐 자료는 그 시의 값
INSERT INTO DUBMMRF (OBSDHM, TRMDV, RFOBSCD, RF)
SELECT CONCAT(r.OBSDH, m.mi), '10', r.RFOBSCD, ROUND(r.HRRF / 6, 2)
FROM DUBHRRF r CROSS JOIN (
    SELECT '00' AS mi UNION ALL SELECT '10' UNION ALL SELECT '20' UNION ALL
    SELECT '30' UNION ALL SELECT '40' UNION ALL SELECT '50') m;

INSERT INTO DUBMMWL (OBSDHM, TRMDV, WLOBSCD, WL)
SELECT CONCAT(w.OBSDH, m.mi), '10', w.WLOBSCD, w.HRWL
FROM DUBHRWL w CROSS JOIN (
    SELECT '00' AS mi UNION ALL SELECT '10' UNION ALL SELECT '20' UNION ALL
    SELECT '30' UNION ALL SELECT '40' UNION ALL SELECT '50') m;

INSERT INTO DUBMMDAMIF (OBSDHM, TRMDV, DAMCD, RWL, EDQTY, ETCEDQTY, SPDQTY, ETCDQTY1, ETCDQTY2, ETCDQTY3, OTLTDQTY, ITQTY1, ITQTY2, ITQTY3)
SELECT CONCAT(d.OBSDH, m.mi), '10', d.DAMCD, d.RWL, d.EDQTY, d.ETCEDQTY, d.SPDQTY, d.ETCDQTY1, d.ETCDQTY2, d.ETCDQTY3, d.OTLTDQTY, d.ITQTY1, d.ITQTY2, d.ITQTY3
FROM DUBHRDAMIF d CROSS JOIN (
    SELECT '00' AS mi UNION ALL SELECT '10' UNION ALL SELECT '20' UNION ALL
    SELECT '30' UNION ALL SELECT '40' UNION ALL SELECT '50') m;

-- 일 자료: 강우는 합, 수위와 댐 자료는 평균
INSERT INTO DUADTRF (OBSYMD, RFOBSCD, RF)
SELECT SUBSTR(OBSDH, 1, 8), RFOBSCD, ROUND(SUM(HRRF), 1) FROM DUBHRRF GROUP BY SUBSTR(OBSDH, 1, 8), RFOBSCD;

INSERT INTO DUADTWL (OBSYMD, WLOBSCD, WL)
SELECT SUBSTR(OBSDH, 1, 8), WLOBSCD, ROUND(AVG(HRWL), 2) FROM DUBHRWL GROUP BY SUBSTR(OBSDH, 1, 8), WLOBSCD;

INSERT INTO DUADTDAMIF (OBSYMD, DAMCD, RWL, EDQTY, ETCEDQTY, SPDQTY, ETCDQTY1, ETCDQTY2, ETCDQTY3, OTLTDQTY, ITQTY1, ITQTY2, ITQTY3, ETCIQTY1)
SELECT SUBSTR(OBSDH, 1, 8), DAMCD, ROUND(AVG(RWL), 2), ROUND(AVG(EDQTY), 1), 0, ROUND(AVG(SPDQTY), 1), 0, 0, 0, 0,
       ROUND(AVG(ITQTY1), 1), 0, 0, ROUND(AVG(EDQTY) + AVG(SPDQTY), 1)
FROM DUBHRDAMIF GROUP BY SUBSTR(OBSDH, 1, 8), DAMCD;

-- ------------------------------------------------------------------
-- 강우 예보: 2024-07-02 00시 발표, 이후 24시간 (댐의 RDAPS 코드, DAM.SPEC)
-- ------------------------------------------------------------------
INSERT INTO KPPM_1HR_COSFIM (DAMCD, TM, RN_AVG, RN_MIX, RN_25P)
WITH RECURSIVE h(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM h WHERE n < 24)
SELECT s.code, DATE_FORMAT(TIMESTAMP '2024-07-02 00:00:00' + INTERVAL n HOUR, '%Y%m%d%H'),
       ROUND(s.k * GREATEST(0, 10 - ABS(n - 8)), 1),
       ROUND(s.k * 1.5 * GREATEST(0, 10 - ABS(n - 8)), 1),
       ROUND(s.k * 0.5 * GREATEST(0, 10 - ABS(n - 8)), 1)
FROM h CROSS JOIN (SELECT '101' AS code, 1.0 AS k UNION ALL SELECT '102', 0.8) s;

INSERT INTO KPPM_1HR_DBASE1 (DAMCD, TM, MODEL, RN)
SELECT k.DAMCD, k.TM, m.model, ROUND(k.RN_AVG * m.f, 1)
FROM KPPM_1HR_COSFIM k CROSS JOIN (
    SELECT 'G_KPPM01' AS model, 0.9 AS f UNION ALL
    SELECT 'G_KPPM02', 1.1) m;

INSERT INTO KPPM_COSFIM_UPDATE (TM_UPDATE) VALUES ('202407020000');
