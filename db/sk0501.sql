-- SK0501 のスキーマと見本データ (会社 1, 店舗 1)
CREATE TABLE SYOHN (
    KAISYA integer NOT NULL, TENPO integer NOT NULL, CD bigint NOT NULL,
    NM varchar(40) NOT NULL, BUMON integer NOT NULL, SIIRE integer NOT NULL, MAKER integer NOT NULL DEFAULT 0,
    ITAK integer NOT NULL DEFAULT 0, SETKUB integer NOT NULL DEFAULT 0, URITAX integer NOT NULL, SIRTAX integer NOT NULL DEFAULT 0,
    COLONO integer NOT NULL, COLOR varchar(20) NOT NULL, SIZENO integer NOT NULL, SSIZE varchar(20) NOT NULL,
    KISETU integer NOT NULL, HINBAN varchar(20) NOT NULL,
    KIKAKCD1 integer NOT NULL DEFAULT 0, KIKAKCD2 integer NOT NULL DEFAULT 0, KIKAKCD3 integer NOT NULL DEFAULT 0,
    KIKAKCD4 integer NOT NULL DEFAULT 0, KIKAKCD5 integer NOT NULL DEFAULT 0, KIKAKCD6 integer NOT NULL DEFAULT 0,
    HINKUBN1 integer NOT NULL DEFAULT 0, HINKUBN2 integer NOT NULL DEFAULT 0, GENKA integer NOT NULL DEFAULT 0, PRES integer NOT NULL DEFAULT 0,
    DKIN numeric(12) NOT NULL, DKINS numeric(12) NOT NULL, UKIN numeric(12) NOT NULL, UKINS numeric(12) NOT NULL,
    PRIMARY KEY (KAISYA, TENPO, CD));
CREATE TABLE BUMON (KAISYA integer NOT NULL, CD integer NOT NULL, NM varchar(40) NOT NULL, SIZEKUBN integer NOT NULL,
    URITAX integer NOT NULL, ZEIRITU numeric(5, 2) NOT NULL, PRIMARY KEY (KAISYA, CD));
CREATE TABLE SIIRE (CD integer PRIMARY KEY, NM varchar(40) NOT NULL);
CREATE TABLE COLOR (CD integer PRIMARY KEY, NM varchar(20) NOT NULL);
CREATE TABLE KISETU (CD integer PRIMARY KEY, NM varchar(20) NOT NULL);
CREATE TABLE SIZE (SIZEKUBN integer NOT NULL, SIZENO integer NOT NULL, NM varchar(20) NOT NULL, PRIMARY KEY (SIZEKUBN, SIZENO));

INSERT INTO BUMON VALUES (1, 10, '衣料', 1, 0, 10), (1, 20, '食品', 2, 1, 8), (1, 30, '商品券', 2, 2, 0);
INSERT INTO SIIRE VALUES (1, '東西商事'), (2, '南北食品');
INSERT INTO COLOR VALUES (1, 'ホワイト'), (2, 'ブラック');
INSERT INTO KISETU VALUES (1, '春夏'), (2, '秋冬'), (9, '通年');
INSERT INTO SIZE VALUES (1, 1, 'S'), (1, 2, 'M'), (2, 1, '小'), (2, 2, '大');
INSERT INTO SYOHN (KAISYA, TENPO, CD, NM, BUMON, SIIRE, URITAX, COLONO, COLOR, SIZENO, SSIZE, KISETU, HINBAN, DKIN, DKINS, UKIN, UKINS) VALUES
    (1, 1, 4900000000016, 'Tシャツ', 10, 1, 0, 1, '白', 2, '中', 1, 'T-001', 1200, 1320, 1000, 1100),  -- 外税
    (1, 1, 4900000000023, '緑茶', 20, 2, 1, 2, '黒', 1, '小袋', 9, 'G-001', 1000, 1080, 1000, 1080),   -- 内税
    (1, 1, 4900000000030, 'ギフト券', 30, 1, 2, 0, '', 0, '', 9, 'K-500', 500, 500, 500, 500),     -- 非課税
    (1, 1, 4900000000047, '紅茶', 20, 2, 9, 0, '', 2, '', 9, 'G-002', 500, 540, 500, 540),         -- 部門の税区分
    (1, 1, 4900000000054, 'ボタン', 10, 1, 0, 2, '', 1, '', 2, 'B-001', 30, 33, 30, 33),           -- 30 円
    (1, 1, 4900000000061, '旧商品', 99, 1, 0, 1, '', 1, '', 1, 'X-001', 100, 110, 100, 110);       -- 部門未登録
