-- Stand-in for Microsoft SQL Server: the host's databases, built anew at each start.
-- Each "-- database: NAME" section runs in its own database; account databases run account.sql first.
-- database: master
CREATE TABLE FZBSDataBaseState (rec INT, DBName NVARCHAR(128) COLLATE RTRIM);
CREATE TABLE FznetZT (ID INT, Version NVARCHAR(50) COLLATE RTRIM);
INSERT INTO FZBSDataBaseState VALUES (1, 'FZ_ZT01');
INSERT INTO FZBSDataBaseState VALUES (2, 'FZ_ZT02');
INSERT INTO FznetZT VALUES (1, '1.0');

-- database: FZ_ZT01
INSERT INTO FZBSXIWAZTInfo VALUES ('演示账套');
INSERT INTO SaleBill (BillType, VchType, Vchcode, Draft, Date, Number, BtypeId, InputNo, Qty, Total, Summary)
  VALUES (0, 11, 1001, 0, '2026-08-01 09:30:00', 'XS-2026-08-01-0001', '0000200003', '00000', 2, 300, '演示账套销售');
INSERT INTO SaleBillData VALUES (1001, 'P003', -2, 150, -300);

-- database: FZ_ZT02
INSERT INTO FZBSXIWAZTInfo VALUES ('服装总店');
INSERT INTO SaleBill (BillType, VchType, Vchcode, Draft, Date, Number, BtypeId, InputNo, Qty, Total, Summary)
  VALUES (0, 11, 2001, 0, '2026-08-01 10:00:00', 'XS-2026-08-01-0001', '0000200002', '00000', 8, 960, '夏季补货');
INSERT INTO SaleBill (BillType, VchType, Vchcode, Draft, Date, Number, BtypeId, InputNo, Qty, Total, Summary)
  VALUES (0, 11, 2002, 0, '2026-08-01 15:20:00', 'XS-2026-08-01-0002', '0000200003', '00000', 3, 450, '门店调货');
INSERT INTO SaleBill (BillType, VchType, Vchcode, Draft, Date, Number, BtypeId, InputNo, Qty, Total, Summary)
  VALUES (0, 11, 2003, 0, '2026-08-02 11:00:00', 'XS-2026-08-02-0001', '000020000100001', '00000', 5, 750, '秋装预订');
INSERT INTO SaleBillData VALUES (2001, 'P001', -5, 120, -600);
INSERT INTO SaleBillData VALUES (2001, 'P002', -3, 120, -360);
INSERT INTO SaleBillData VALUES (2002, 'P003', -3, 150, -450);
INSERT INTO SaleBillData VALUES (2003, 'P003', -5, 150, -750);
