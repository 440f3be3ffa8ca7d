-- Postcode lookup table read by Beta.FindAddressByZipcode (Util.FindAddressByPostno): col3 is the
-- seven-digit postcode, col7..col9 the prefecture, the city and the town, named after the columns of
-- Japan Post's postcode list (KEN_ALL.CSV), whose rows can be loaded here whole. Only a few rows ship.
CREATE TABLE zip (col3 TEXT, col7 TEXT, col8 TEXT, col9 TEXT);
INSERT INTO zip VALUES ('1000001', '東京都', '千代田区', '千代田');
INSERT INTO zip VALUES ('1000005', '東京都', '千代田区', '丸の内');
INSERT INTO zip VALUES ('1600022', '東京都', '新宿区', '新宿');
INSERT INTO zip VALUES ('1500002', '東京都', '渋谷区', '渋谷');
INSERT INTO zip VALUES ('2310023', '神奈川県', '横浜市中区', '山下町');
INSERT INTO zip VALUES ('4600001', '愛知県', '名古屋市中区', '三の丸');
INSERT INTO zip VALUES ('5300001', '大阪府', '大阪市北区', '梅田');
INSERT INTO zip VALUES ('8100001', '福岡県', '福岡市中央区', '天神');
INSERT INTO zip VALUES ('9800811', '宮城県', '仙台市青葉区', '一番町');
