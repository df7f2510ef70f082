-- Tables of the VELVIVIO / TEST catalogs, as the program's SQL uses them.
-- Plain SQL Server DDL. The local SQL Server stand-in (stubs/SqlServer) creates a new catalog from this file.
-- Dates and most quantities are text, as the program writes them.

CREATE TABLE TB_Weight (
    date        varchar(20),
    site        nvarchar(20),
    stockzone   nvarchar(50),
    lot         varchar(20),
    label       varchar(50),
    supplier    nvarchar(100),
    item        nvarchar(100),
    weight      varchar(20),
    stock       varchar(20),
    lotinweight varchar(20) DEFAULT '0',
    price       varchar(20) DEFAULT '0',
    photo       varbinary(max),
    photo2      varbinary(max),
    invoice     nvarchar(50),
    container   nvarchar(50),
    gubun       varchar(1),
    sacklabel   varchar(20),
    plot        varchar(20),
    lotindate   varchar(20),
    direct      varchar(1) DEFAULT 'N',
    forwarding  nvarchar(100),
    outdate     varchar(21),
    process     varchar(1)
);

-- Same columns in the same order as TB_Weight (SqlBulkCopy maps by position).
CREATE TABLE TB_WeightTemp (
    date        varchar(20),
    site        nvarchar(20),
    stockzone   nvarchar(50),
    lot         varchar(20),
    label       varchar(50),
    supplier    nvarchar(100),
    item        nvarchar(100),
    weight      varchar(20),
    stock       varchar(20),
    lotinweight varchar(20),
    price       varchar(20),
    photo       varbinary(max),
    photo2      varbinary(max),
    invoice     nvarchar(50),
    container   nvarchar(50),
    gubun       varchar(1),
    sacklabel   varchar(20),
    plot        varchar(20),
    lotindate   varchar(20),
    direct      varchar(1),
    forwarding  nvarchar(100),
    outdate     varchar(21),
    process     varchar(1)
);

CREATE TABLE TB_LotinHis (
    date        varchar(20),
    lot         varchar(20),
    label       varchar(50),
    supplier    nvarchar(100),
    item        nvarchar(100),
    weight      varchar(20),
    lotinweight varchar(20),
    stock       varchar(20),
    price       varchar(20),
    site        nvarchar(20),
    lotindate   varchar(20),
    plot        varchar(20),
    halfproduct nvarchar(100)
);

CREATE TABLE TB_Invoice (
    date      varchar(16),
    invoice   nvarchar(50),
    container nvarchar(50),
    lot       varchar(20),
    item      nvarchar(100),
    supplier  nvarchar(100),
    pallet    int,
    gross     int,
    net       int,
    usd       decimal(18,2),
    exchange  decimal(18,4),
    krw       int,
    avgdiff   int,
    regdate   varchar(19),
    adate     varchar(20),
    rpallet   int
);

CREATE TABLE TB_Customer (
    customer  nvarchar(100),
    president nvarchar(50),
    gubun     nvarchar(10),
    [use]     varchar(1) DEFAULT 'Y'
);

CREATE TABLE TB_Rawmtrl (
    category  nvarchar(50),
    name      nvarchar(100),
    spec      nvarchar(50),
    gubun     nvarchar(10),
    unit      nvarchar(10),
    price     varchar(20),
    domeinter nvarchar(10),
    label     nvarchar(10),
    [use]     varchar(1)
);

CREATE TABLE TB_CatRawmtrl (
    name nvarchar(50)
);

CREATE TABLE TB_Storage (
    name nvarchar(50)
);

CREATE TABLE TB_Products (
    date         varchar(20),
    plot         varchar(20),
    lotinweight  varchar(20),
    lotindate    varchar(20),
    site         nvarchar(20),
    pi12up       varchar(20),
    pi12down     varchar(20),
    pi12downdrum varchar(20),
    allow        varchar(20),
    alhigh       varchar(20),
    fe           varchar(20),
    capacitor    varchar(20),
    zinc         varchar(20),
    gubun        nvarchar(10),
    item         nvarchar(100),
    spec         nvarchar(50),
    label        varchar(50),
    warehouse    nvarchar(50),
    weight       varchar(20),
    price        varchar(20),
    outcustomer  nvarchar(100),
    outdate      varchar(20)
);

CREATE TABLE TB_ProductB (
    date        varchar(20),
    plot        varchar(20),
    lotinweight varchar(20),
    site        nvarchar(20),
    lotindate   varchar(20),
    bm1         varchar(20),
    bm2         varchar(20),
    bm3         varchar(20),
    bm4         varchar(20),
    bm5         varchar(20),
    bm6         varchar(20),
    al          varchar(20),
    cu          varchar(20),
    mix         varchar(20),
    sep         varchar(20),
    fe          varchar(20),
    dust        varchar(20)
);

CREATE TABLE TB_ProductList (
    plot         varchar(20),
    date         varchar(20),
    lotindate    varchar(20),
    lotinweight  varchar(20),
    item         nvarchar(100),
    site         nvarchar(20),
    gubun        nvarchar(10),
    pi12up       varchar(20) DEFAULT '0',
    pi12down     varchar(20) DEFAULT '0',
    pi12downdrum varchar(20) DEFAULT '0',
    allow        varchar(20) DEFAULT '0',
    alhigh       varchar(20) DEFAULT '0',
    fe           varchar(20) DEFAULT '0',
    magnetfe     varchar(20) DEFAULT '0',
    capacitor    varchar(20) DEFAULT '0',
    zinc         varchar(20) DEFAULT '0',
    rework       varchar(20),
    prodcost     varchar(20)
);

CREATE TABLE TB_ProductSum (
    item         nvarchar(100),
    date         varchar(20),
    site         nvarchar(20),
    pi12up       int,
    pi12down     int,
    pi12downdrum int,
    allow        int,
    alhigh       int,
    fe           int,
    magnetfe     int,
    capacitor    int,
    zinc         int,
    rework       int,
    comment      nvarchar(200)
);

CREATE TABLE TB_ProductBList (
    plot     varchar(20),
    date     varchar(20),
    item     nvarchar(100),
    site     nvarchar(20),
    gubun    nvarchar(10),
    bm1      varchar(20),
    bm2      varchar(20),
    bm3      varchar(20),
    bm4      varchar(20),
    bm5      varchar(20),
    bm6      varchar(20),
    al       varchar(20),
    cu       varchar(20),
    mix      varchar(20),
    sep      varchar(20),
    fe       varchar(20),
    dust     varchar(20),
    prodcost varchar(20)
);

CREATE TABLE TB_ProductBSum (
    item nvarchar(100),
    date varchar(20),
    site nvarchar(20),
    bm1  int,
    bm2  int,
    bm3  int,
    bm4  int,
    bm5  int,
    bm6  int,
    al   int,
    cu   int,
    mix  int,
    sep  int,
    fe   int,
    dust int
);

CREATE TABLE TB_ProductBag (
    date     varchar(16),
    plot     varchar(20),
    category nvarchar(100),
    item     nvarchar(20),
    weight   decimal(10,1),
    label    varchar(20),
    site     nvarchar(20),
    [check]  varchar(1) DEFAULT 'N',
    mdate    varchar(20)
);

CREATE TABLE TB_Mix (
    date    varchar(20),
    mlot    varchar(20),
    product nvarchar(100),
    item    nvarchar(20),
    label   varchar(20),
    weight  decimal(10,1),
    [check] varchar(1) DEFAULT 'N',
    mdate   varchar(20)
);

CREATE TABLE TB_ShipNonBat (
    customer nvarchar(100),
    date     varchar(19),
    product  nvarchar(100),
    spec     nvarchar(20),
    weight   varchar(20),
    truck    nvarchar(50),
    bag      varchar(10),
    label    nvarchar(50)
);

-- bm1, al, cu, mix, sep, fe, dust are read by the battery shipment report (never written).
CREATE TABLE TB_ShipBat (
    customer nvarchar(100),
    date     varchar(19),
    product  nvarchar(100),
    spec     nvarchar(20),
    weight   varchar(20),
    truck    nvarchar(50),
    bag      varchar(10),
    label    nvarchar(50),
    bm1      varchar(20),
    al       varchar(20),
    cu       varchar(20),
    mix      varchar(20),
    sep      varchar(20),
    fe       varchar(20),
    dust     varchar(20)
);

CREATE TABLE TB_Shipment (
    lot        varchar(50),
    carrier    varchar(20),
    product    nvarchar(100),
    customer   nvarchar(100),
    supplier   nvarchar(100),
    direct     varchar(1),
    weight     varchar(20),
    storage    nvarchar(50),
    status     nvarchar(10),
    date       varchar(19),
    outdate    varchar(19),
    truck      nvarchar(50),
    photomater varbinary(max),
    photolabel varbinary(max),
    Cu         varchar(20),
    Al         varchar(20),
    Li         varchar(20),
    Co         varchar(20),
    Ni         varchar(20),
    Fe         varchar(20),
    Mn         varchar(20),
    Ca         varchar(20),
    H2O        varchar(20),
    analysis   nvarchar(200)
);

CREATE TABLE TB_PDF (
    date     varchar(25),
    wdate    varchar(25),
    gubun    nvarchar(20),
    customer nvarchar(100),
    png      varbinary(max),
    pdf      varbinary(max)
);
