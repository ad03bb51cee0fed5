-- 订阅数据库结构: the program creates rss.dat from this file when it is missing.
create table Rss (
    id integer primary key autoincrement,
    Title varchar(600),
    Url varchar(1000),
    IsDir bit default 0,
    DirId integer default 0,
    SortOrder int default 0
);
create table Article (
    ID integer primary key autoincrement,
    RssID integer,
    Title varchar(1000),
    Description text,
    Url varchar(1000),
    PubDate datetime,
    Author varchar(500),
    IsRead bit default 0,
    IsTip bit default 0,
    IsAttention bit default 0
);
create table ArticleTag (
    ArticleId integer,
    TagId integer
);
create table Tag (
    ID integer primary key autoincrement,
    TagName varchar(200),
    SortOrder int default 0
);
create table temp (
    RssID integer,
    Title varchar(1000),
    PubDate datetime
);
