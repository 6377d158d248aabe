-- Database of the warehouse program (T-SQL). Every table has the generated columns
-- id, dr (1 = live row), createtime, lastmodified and operater.

CREATE TABLE t_wmsDeskCustomer (
    id int IDENTITY(1,1) PRIMARY KEY,
    partion int,
    deskId int,
    custid int,
    custName nvarchar(100),
    partionName nvarchar(100),
    mem nvarchar(200),
    portNo int,
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsDeskLights (
    id int IDENTITY(1,1) PRIMARY KEY,
    deskId int,
    lightId int,
    port int,
    state int,
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsImportSeeds (
    id int IDENTITY(1,1) PRIMARY KEY,
    seedsNo nvarchar(50),
    barcode nvarchar(50),
    custName nvarchar(100),
    itemName nvarchar(200),
    [count] int,
    countOut int,
    unit nvarchar(20),
    category1 nvarchar(50),
    category2 nvarchar(50),
    category3 nvarchar(50),
    spec nvarchar(100),
    partion int,
    custOrder int,
    elabId int,
    elabAddress int,
    deskId int,
    port int,
    color int,
    state int,
    picktime datetime,
    description nvarchar(200),
    empId int,
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsImportSeeds_tmp (
    id int IDENTITY(1,1) PRIMARY KEY,
    seedsNo nvarchar(50),
    barcode nvarchar(50),
    custName nvarchar(100),
    itemName nvarchar(200),
    [count] int,
    countOut int,
    unit nvarchar(20),
    category1 nvarchar(50),
    category2 nvarchar(50),
    category3 nvarchar(50),
    spec nvarchar(100),
    partion int,
    custOrder int,
    elabId int,
    elabAddress int,
    deskId int,
    port int,
    color int,
    state int,
    picktime datetime,
    description nvarchar(200),
    empId int,
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsImportSeeds_history (
    id int IDENTITY(1,1) PRIMARY KEY,
    seedsNo nvarchar(50),
    barcode nvarchar(50),
    custName nvarchar(100),
    itemName nvarchar(200),
    [count] int,
    countOut int,
    unit nvarchar(20),
    category1 nvarchar(50),
    category2 nvarchar(50),
    category3 nvarchar(50),
    spec nvarchar(100),
    partion int,
    custOrder int,
    elabId int,
    elabAddress int,
    deskId int,
    port int,
    color int,
    state int,
    picktime datetime,
    description nvarchar(200),
    empId int,
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsOutSeeds (
    id int IDENTITY(1,1) PRIMARY KEY,
    deskId int,
    seedsNo nvarchar(50),
    custOrder nvarchar(50),
    barcode nvarchar(50),
    elabId int,
    port int,
    color int,
    itemName nvarchar(200),
    [count] int,
    unit nvarchar(20),
    elabAddress int,
    state int,
    description nvarchar(200),
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsOutSeeds_tmp (
    id int IDENTITY(1,1) PRIMARY KEY,
    deskId int,
    seedsNo nvarchar(50),
    custOrder nvarchar(50),
    barcode nvarchar(50),
    elabId int,
    port int,
    color int,
    itemName nvarchar(200),
    [count] int,
    unit nvarchar(20),
    elabAddress int,
    state int,
    description nvarchar(200),
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsOutSeeds_history (
    id int IDENTITY(1,1) PRIMARY KEY,
    deskId int,
    seedsNo nvarchar(50),
    custOrder nvarchar(50),
    barcode nvarchar(50),
    elabId int,
    port int,
    color int,
    itemName nvarchar(200),
    [count] int,
    unit nvarchar(20),
    elabAddress int,
    state int,
    description nvarchar(200),
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsLocation (
    id int IDENTITY(1,1) PRIMARY KEY,
    locationId nvarchar(50),
    locationId128 nvarchar(100),
    warehouse int,
    channel int,
    shelf int,
    layer int,
    col int,
    port int,
    elabId int,
    elabAddress int,
    part int,
    goodsType int,
    whType int,
    whVolType int,
    volType int,
    transLine int,
    abc int,
    width decimal(18,2),
    length decimal(18,2),
    height decimal(18,2),
    weight decimal(18,2),
    ownerCode nvarchar(50),
    state int,
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsstock (
    id int IDENTITY(1,1) PRIMARY KEY,
    locationId nvarchar(50),
    barcode nvarchar(50),
    [count] decimal(18,2),
    countIn decimal(18,2),
    countout decimal(18,2),
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);

CREATE TABLE t_wmsDealLocation (
    id int IDENTITY(1,1) PRIMARY KEY,
    dr bit NOT NULL DEFAULT 1,
    createtime datetime DEFAULT getdate(),
    lastmodified datetime DEFAULT getdate(),
    operater int
);
GO

-- Sorting lines of every stage: imported (t_wmsImportSeeds), being sorted (_tmp) and done
-- (_history), with the ids of their own tables and the state texts of the sorting screen.
CREATE VIEW v_seeds AS
SELECT id, dr, createtime, lastmodified, operater, seedsNo, barcode, custName, itemName, [count], countOut,
       unit, category1, category2, category3, spec, partion, custOrder, elabId, elabAddress, deskId, port,
       color, state, picktime, description, empId,
       CASE state WHEN 0 THEN N'初始导入' WHEN 1 THEN N'等待分播' WHEN 2 THEN N'正在分播'
                  WHEN 3 THEN N'完成分播' WHEN 4 THEN N'批量按灭' END AS statedesc
FROM t_wmsImportSeeds
UNION ALL
SELECT id, dr, createtime, lastmodified, operater, seedsNo, barcode, custName, itemName, [count], countOut,
       unit, category1, category2, category3, spec, partion, custOrder, elabId, elabAddress, deskId, port,
       color, state, picktime, description, empId,
       CASE state WHEN 0 THEN N'初始导入' WHEN 1 THEN N'等待分播' WHEN 2 THEN N'正在分播'
                  WHEN 3 THEN N'完成分播' WHEN 4 THEN N'批量按灭' END
FROM t_wmsImportSeeds_tmp
UNION ALL
SELECT id, dr, createtime, lastmodified, operater, seedsNo, barcode, custName, itemName, [count], countOut,
       unit, category1, category2, category3, spec, partion, custOrder, elabId, elabAddress, deskId, port,
       color, state, picktime, description, empId,
       CASE state WHEN 0 THEN N'初始导入' WHEN 1 THEN N'等待分播' WHEN 2 THEN N'正在分播'
                  WHEN 3 THEN N'完成分播' WHEN 4 THEN N'批量按灭' END
FROM t_wmsImportSeeds_history;
GO

-- Imported lines with the desk, port and light (custid) that the desk mapping gives their customer.
CREATE VIEW v_availableSeeds AS
SELECT s.partion, c.deskId, c.custid AS elabId, c.portNo AS port, s.seedsNo, s.barcode, s.custName, s.itemName,
       s.[count], s.countOut, s.unit, s.category1, s.category2, s.category3, s.spec, s.elabAddress, s.description
FROM t_wmsImportSeeds s
JOIN t_wmsDeskCustomer c ON c.custName = s.custName AND c.partion = s.partion;
GO

-- Lines being sorted, summed per desk.
CREATE VIEW v_seedsDesk AS
SELECT s.seedsNo, s.barcode, s.itemName, s.unit, s.spec, c.deskId, s.category1,
       sum(s.[count]) AS [count], sum(s.countOut) AS countOut
FROM t_wmsImportSeeds_tmp s
JOIN t_wmsDeskCustomer c ON c.custName = s.custName AND c.partion = s.partion
GROUP BY s.seedsNo, s.barcode, s.itemName, s.unit, s.spec, c.deskId, s.category1;
GO

-- Totals per order and barcode, for printing the barcode labels.
CREATE VIEW v_sumCntBySeedsBarcode128 AS
SELECT seedsNo, barcode, itemName, sum([count]) AS [count], sum(countOut) AS countOut
FROM v_seeds
GROUP BY seedsNo, barcode, itemName;
GO

CREATE VIEW v_location AS
SELECT * FROM t_wmsLocation;
GO

-- Locations per goods and volume type: how many, how many hold stock, and the used share.
CREATE VIEW v_locationPercent AS
SELECT l.goodsType, l.volType, count(*) AS total,
       sum(CASE WHEN isnull(q.qty, 0) > 0 THEN 1 ELSE 0 END) AS used,
       sum(CASE WHEN isnull(q.qty, 0) > 0 THEN 1 ELSE 0 END) * 100.0 / count(*) AS usedPercent
FROM t_wmsLocation l
LEFT JOIN (SELECT locationId, sum([count] + countIn - countout) AS qty FROM t_wmsstock GROUP BY locationId) q
       ON q.locationId = l.locationId
WHERE l.dr = 1
GROUP BY l.goodsType, l.volType;
GO
