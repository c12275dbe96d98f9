-- TortaVo database (SQLite). Run once by SqlHelper to create the database file.
-- Times are TEXT yyyy-MM-dd HH:mm:ss (TBOrderList.StartTime/EndTime: HHmm);
-- money and amounts NUMERIC, but a bill line's SPrice/ZPrice REAL (SPrice*Counts*CountFlag must not come back Int64);
-- flags compared with "True"/"False" are BOOLEAN, flags compared with "1"/"0" INTEGER, both stored 0/1.

CREATE TABLE TBBookingList (
  BookingID TEXT DEFAULT '',
  Counts NUMERIC DEFAULT 0,
  InDate TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  MenuID TEXT DEFAULT '',
  Remark TEXT DEFAULT '');

CREATE TABLE TBBookingMain (
  Adds TEXT DEFAULT '',
  BookingFlag INTEGER DEFAULT 0,
  BookingID TEXT DEFAULT '',
  CheckInFlag INTEGER DEFAULT 0,
  Deposit NUMERIC DEFAULT 0,
  EndTime TEXT DEFAULT '',
  GuestCount INTEGER DEFAULT 0,
  GuestName TEXT DEFAULT '',
  InDate TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  OrderID TEXT DEFAULT '',
  Remark TEXT DEFAULT '',
  StrTime TEXT DEFAULT '',
  Tables TEXT DEFAULT '',
  Tel TEXT DEFAULT '');

CREATE TABLE TBCardBusiness (
  AmountBalance NUMERIC DEFAULT 0,
  AmountConsum NUMERIC DEFAULT 0,
  AmountInOut NUMERIC DEFAULT 0,
  AmountMobile NUMERIC DEFAULT 0,
  AmountMoney NUMERIC DEFAULT 0,
  AmountPoint NUMERIC DEFAULT 0,
  AmountService NUMERIC DEFAULT 0,
  CardID TEXT DEFAULT '',
  CardIDMobile TEXT DEFAULT '',
  DownDate TEXT DEFAULT '',
  Flag INTEGER DEFAULT 0,
  GoodsID TEXT DEFAULT '',
  GoodsNum NUMERIC DEFAULT 0,
  InDate TEXT DEFAULT '',
  InputID TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  MenberID TEXT DEFAULT '',
  MenberIDMobile TEXT DEFAULT '',
  MinusPoint NUMERIC DEFAULT 0,
  NewCardID TEXT DEFAULT '',
  OrderID TEXT DEFAULT '',
  PointBalance NUMERIC DEFAULT 0,
  ShopName TEXT DEFAULT '',
  UserName0 TEXT DEFAULT '',
  UserName1 TEXT DEFAULT '');

CREATE TABLE TBCheckIn (
  BaseConsume REAL DEFAULT 0,
  CardDisCount REAL DEFAULT 0,
  CardID TEXT DEFAULT '',
  CheckInFlag INTEGER DEFAULT 0,
  CompanyID TEXT DEFAULT '',
  ConsumPrice REAL DEFAULT 0,
  DisCountCard TEXT DEFAULT '',
  DisCountType TEXT DEFAULT '',
  DJDisCount REAL DEFAULT 0,
  EndCounterID TEXT DEFAULT '0',
  EndOrderID TEXT DEFAULT '',
  EndPlaceID TEXT DEFAULT '',
  EndTime TEXT DEFAULT '',
  EndUserID TEXT DEFAULT '',
  EndWorkTime TEXT DEFAULT '',
  GroupID TEXT DEFAULT '',
  GuestCount INTEGER DEFAULT 0,
  GuestName TEXT DEFAULT '',
  ICCardNO TEXT DEFAULT '',
  InputID TEXT DEFAULT '',
  Invoice REAL DEFAULT 0,
  IsSettle INTEGER DEFAULT 0,
  Memos TEXT DEFAULT '',
  MenberID TEXT DEFAULT '',
  MPrice REAL DEFAULT 0,
  PointCard TEXT DEFAULT '',
  PointNum REAL DEFAULT 0,
  Rate REAL DEFAULT 0,
  ReceivedCard REAL DEFAULT 0,
  ReceivedCash REAL DEFAULT 0,
  ReceivedCredit REAL DEFAULT 0,
  ReceivedIC REAL DEFAULT 0,
  ReceivedTicket REAL DEFAULT 0,
  Service REAL DEFAULT 0,
  SettleType INTEGER DEFAULT 0,
  StrCounterID TEXT DEFAULT '',
  StrOrderID TEXT DEFAULT '',
  StrPlaceID TEXT DEFAULT '',
  StrTime TEXT DEFAULT '',
  StrUserID TEXT DEFAULT '',
  StrWorkTime TEXT DEFAULT '',
  SuiyiDisCount REAL DEFAULT 0,
  SumCost REAL DEFAULT 0,
  SumShould REAL DEFAULT 0,
  TableID TEXT DEFAULT '');

CREATE TABLE TBClientList (
  IP TEXT DEFAULT '',
  State INTEGER DEFAULT 0,
  TableID TEXT DEFAULT '');

CREATE TABLE TBComboList (
  ItemSort INTEGER DEFAULT 0,
  ItemText0 TEXT DEFAULT '',
  ItemText1 TEXT DEFAULT '',
  ItemValue TEXT DEFAULT '',
  ListName TEXT DEFAULT '');

CREATE TABLE TBConsumList (
  BuyFlag INTEGER DEFAULT 0,
  BuyTime TEXT DEFAULT '',
  BuyType INTEGER DEFAULT 0,
  ClassID INTEGER DEFAULT 0,
  CountFlag INTEGER DEFAULT 0,
  Counts REAL DEFAULT 0,
  CPrice REAL DEFAULT 0,
  InputID TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  Memos TEXT DEFAULT '',
  MenuID TEXT DEFAULT '',
  MenuType BOOLEAN DEFAULT 0,
  MPrice REAL DEFAULT 0,
  OrderNo INTEGER DEFAULT 0,
  PlaceID TEXT DEFAULT '',
  Rate REAL DEFAULT 0,
  SPrice REAL DEFAULT 0,
  States INTEGER DEFAULT 0,
  TargetID TEXT DEFAULT '',
  TerminalID TEXT DEFAULT '',
  UnitID TEXT DEFAULT '');

CREATE TABLE TBCreditCompany (
  CompanyID TEXT PRIMARY KEY,
  Address TEXT DEFAULT '',
  Amount NUMERIC DEFAULT 0,
  CompanyName0 TEXT DEFAULT '',
  CompanyName1 TEXT DEFAULT '',
  Contact0 TEXT DEFAULT '',
  Contact1 TEXT DEFAULT '',
  CreditAmount NUMERIC DEFAULT 0,
  HandPhone TEXT DEFAULT '',
  MaxMoney NUMERIC DEFAULT 0,
  QueryID TEXT DEFAULT '',
  States TEXT DEFAULT '',
  Tel TEXT DEFAULT '',
  UseYn INTEGER DEFAULT 0);

CREATE TABLE TBCreditList (
  Amount NUMERIC DEFAULT 0,
  BalanceAmount NUMERIC DEFAULT 0,
  CompanyID TEXT DEFAULT '',
  CreditAmount NUMERIC DEFAULT 0,
  DownDate TEXT DEFAULT '',
  InDate TEXT DEFAULT '',
  InputID TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  OrderID TEXT DEFAULT '',
  UserName0 TEXT DEFAULT '',
  UserName1 TEXT DEFAULT '');

CREATE TABLE TBDelivery (
  DeliveryID TEXT PRIMARY KEY,
  Name0 TEXT DEFAULT '',
  Name1 TEXT DEFAULT '',
  Prints TEXT DEFAULT '');

CREATE TABLE TBDiscountRange (
  ClassID INTEGER DEFAULT 0,
  DiscountID INTEGER DEFAULT 0,
  DiscountValue NUMERIC DEFAULT 0);

CREATE TABLE TBDiscountType (
  DiscountID INTEGER PRIMARY KEY,
  DiscountFlag INTEGER DEFAULT 0,
  DiscountName0 TEXT DEFAULT '',
  DiscountName1 TEXT DEFAULT '',
  DiscountValue NUMERIC DEFAULT 0,
  EndDate TEXT DEFAULT '',
  Friday INTEGER DEFAULT 0,
  IsDefault BOOLEAN DEFAULT 0,
  Monday INTEGER DEFAULT 0,
  OrderID INTEGER DEFAULT 0,
  Saturday INTEGER DEFAULT 0,
  StrDate TEXT DEFAULT '',
  Sunday INTEGER DEFAULT 0,
  Thursday INTEGER DEFAULT 0,
  Tuesday INTEGER DEFAULT 0,
  UseYn INTEGER DEFAULT 0,
  Wednesday INTEGER DEFAULT 0);

CREATE TABLE TBEndConsumList (
  BuyFlag INTEGER DEFAULT 0,
  BuyTime TEXT DEFAULT '',
  BuyType INTEGER DEFAULT 0,
  ClassID INTEGER DEFAULT 0,
  CountFlag INTEGER DEFAULT 0,
  Counts REAL DEFAULT 0,
  CPrice REAL DEFAULT 0,
  InputID TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  Memos TEXT DEFAULT '',
  MenuID TEXT DEFAULT '',
  MenuType BOOLEAN DEFAULT 0,
  MPrice REAL DEFAULT 0,
  OrderNo INTEGER DEFAULT 0,
  PlaceID TEXT DEFAULT '',
  Rate REAL DEFAULT 0,
  SettleType INTEGER DEFAULT 0,
  SPrice REAL DEFAULT 0,
  TargetID TEXT DEFAULT '',
  TerminalID TEXT DEFAULT '',
  UnitID TEXT DEFAULT '',
  ZPrice REAL DEFAULT 0);

CREATE TABLE TBEndWork (
  BackMoney NUMERIC DEFAULT 0,
  CardDisCount NUMERIC DEFAULT 0,
  ConsumPrice NUMERIC DEFAULT 0,
  CounterID TEXT DEFAULT '',
  EndTime TEXT DEFAULT '',
  FreeMoney NUMERIC DEFAULT 0,
  InDate TEXT DEFAULT '',
  Invoice NUMERIC DEFAULT 0,
  MoneyB NUMERIC DEFAULT 0,
  MoneyD NUMERIC DEFAULT 0,
  MoneyU NUMERIC DEFAULT 0,
  ReceivedCard NUMERIC DEFAULT 0,
  ReceivedCash NUMERIC DEFAULT 0,
  ReceivedCredit NUMERIC DEFAULT 0,
  ReceivedIC NUMERIC DEFAULT 0,
  ReceivedTicket NUMERIC DEFAULT 0,
  StrTime TEXT DEFAULT '',
  UserID TEXT DEFAULT '');

CREATE TABLE TBGetPoint (
  GoodsID INTEGER PRIMARY KEY,
  GoodsName0 TEXT DEFAULT '',
  GoodsName1 TEXT DEFAULT '',
  MaxNum NUMERIC DEFAULT 0,
  MinusPoint NUMERIC DEFAULT 0);

CREATE TABLE TBLanguage (
  ColName TEXT DEFAULT '',
  ColType TEXT DEFAULT '',
  ControlName TEXT DEFAULT '',
  ControlText TEXT DEFAULT '',
  ControlText1 TEXT DEFAULT '',
  ControlType TEXT DEFAULT '',
  FormID TEXT DEFAULT '',
  Indexs INTEGER DEFAULT 0,
  Widths INTEGER DEFAULT 0);

CREATE TABLE TBManifest (
  InDate TEXT DEFAULT '',
  InDepot TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  ManifestID TEXT DEFAULT '',
  OutDepot TEXT DEFAULT '',
  Paid REAL DEFAULT 0,
  Payables REAL DEFAULT 0,
  Receivables REAL DEFAULT 0,
  Receiving REAL DEFAULT 0,
  Remark TEXT DEFAULT '',
  SupplierID INTEGER DEFAULT 0);

CREATE TABLE TBManifestList (
  Amount REAL DEFAULT 0,
  InDate TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  ManifestID TEXT DEFAULT '',
  MenuID TEXT DEFAULT '',
  Price REAL DEFAULT 0,
  SPrice REAL DEFAULT 0);

CREATE TABLE TBMenberInfo (
  Amount REAL DEFAULT 0,
  Birthday TEXT DEFAULT '',
  CardID TEXT DEFAULT '',
  EndDate TEXT DEFAULT '',
  InDate TEXT DEFAULT '',
  InUser TEXT DEFAULT '',
  IsUse INTEGER DEFAULT 0,
  MenberID TEXT DEFAULT '',
  MenberName0 TEXT DEFAULT '',
  MenberName1 TEXT DEFAULT '',
  MenberTypeID INTEGER DEFAULT 0,
  PassWord TEXT DEFAULT '',
  phone TEXT DEFAULT '',
  Point REAL DEFAULT 0,
  Sex TEXT DEFAULT '',
  States TEXT DEFAULT '');

CREATE TABLE TBMenberType (
  MenberTypeID INTEGER PRIMARY KEY,
  DefaultPoint NUMERIC DEFAULT 0,
  IsDeposit INTEGER DEFAULT 0,
  IsDiscount INTEGER DEFAULT 0,
  IsPoint NUMERIC DEFAULT 0,
  MenberTypeName0 TEXT DEFAULT '',
  MenberTypeName1 TEXT DEFAULT '');

CREATE TABLE TBMenuClass (
  ClassID INTEGER PRIMARY KEY,
  ClassName0 TEXT DEFAULT '',
  ClassName1 TEXT DEFAULT '',
  Flag INTEGER DEFAULT 0,
  OrderID INTEGER DEFAULT 0,
  ParentID INTEGER DEFAULT 0,
  UseYn INTEGER DEFAULT 0);

CREATE TABLE TBMenuCompose (
  MenuID TEXT DEFAULT '',
  Nums NUMERIC DEFAULT 0,
  SubMenuID TEXT DEFAULT '');

CREATE TABLE TBMenuGoods (
  GoodsID TEXT DEFAULT '',
  MenuID TEXT DEFAULT '',
  Nums NUMERIC DEFAULT 0);

CREATE TABLE TBMenuList (
  MenuID TEXT PRIMARY KEY,
  AlarmStock REAL DEFAULT 0,
  ClassID INTEGER DEFAULT 0,
  CPrice REAL DEFAULT 0,
  IsCompo BOOLEAN DEFAULT 0,
  IsDiscount INTEGER DEFAULT 0,
  IsHotMenu INTEGER DEFAULT 0,
  IsMCount INTEGER DEFAULT 0,
  IsSale BOOLEAN DEFAULT 0,
  IsSeason INTEGER DEFAULT 0,
  IsService BOOLEAN DEFAULT 0,
  IsShowClient BOOLEAN DEFAULT 0,
  IsStock INTEGER DEFAULT 0,
  IsStop BOOLEAN DEFAULT 0,
  MenuImage BLOB,
  MenuName0 TEXT DEFAULT '',
  MenuName1 TEXT DEFAULT '',
  MPrice REAL DEFAULT 0,
  OrderID INTEGER DEFAULT 0,
  PlaceID TEXT DEFAULT '',
  QueryID TEXT DEFAULT '',
  Rate REAL DEFAULT 0,
  RemarkName0 TEXT DEFAULT '',
  RemarkName1 TEXT DEFAULT '',
  SPrice NUMERIC DEFAULT 0,
  Stock REAL DEFAULT 0,
  UnitID TEXT DEFAULT '',
  UseYn INTEGER DEFAULT 0);

CREATE TABLE TBMessageBox (
  ID TEXT DEFAULT '',
  Message TEXT DEFAULT '',
  Message1 TEXT DEFAULT '');

CREATE TABLE TBOrderList (
  OrderID INTEGER PRIMARY KEY,
  EndTime TEXT DEFAULT '',
  OrderName0 TEXT DEFAULT '',
  OrderName1 TEXT DEFAULT '',
  StartTime TEXT DEFAULT '');

CREATE TABLE TBPlace (
  PlaceID TEXT PRIMARY KEY,
  DeliveryID TEXT DEFAULT '',
  IsConsume INTEGER DEFAULT 0,
  IsFront INTEGER DEFAULT 0,
  IsStock INTEGER DEFAULT 0,
  OrderID INTEGER DEFAULT 0,
  PlaceName0 TEXT DEFAULT '',
  PlaceName1 TEXT DEFAULT '',
  Print0 TEXT DEFAULT '');

CREATE TABLE TBPlaceGoods (
  AlarmStock REAL DEFAULT 0,
  IsSale BOOLEAN DEFAULT 0,
  MenuID TEXT DEFAULT '',
  OrderID INTEGER DEFAULT 0,
  PlaceID TEXT DEFAULT '',
  Stock REAL DEFAULT 0);

CREATE TABLE TBPrint (
  PrintID INTEGER PRIMARY KEY,
  PrintCount INTEGER DEFAULT 0,
  PrintName TEXT DEFAULT '',
  PrintWidth INTEGER DEFAULT 0);

CREATE TABLE TBProgram (
  MenuTire TEXT PRIMARY KEY,
  Keys TEXT DEFAULT '',
  MenuPath TEXT DEFAULT '',
  MenuTitle0 TEXT DEFAULT '',
  MenuTitle1 TEXT DEFAULT '',
  SystemFlag INTEGER DEFAULT 0,
  UseYn INTEGER DEFAULT 0);

CREATE TABLE TBRemark (
  RemarkID INTEGER PRIMARY KEY,
  QueryID TEXT DEFAULT '',
  RemarkName0 TEXT DEFAULT '',
  RemarkName1 TEXT DEFAULT '',
  RemarkType TEXT DEFAULT '');

CREATE TABLE TBServiceRing (
  RingID INTEGER PRIMARY KEY,
  RingName0 TEXT DEFAULT '',
  RingName1 TEXT DEFAULT '');

CREATE TABLE TBSupplier (
  SupplierID INTEGER PRIMARY KEY,
  Address TEXT DEFAULT '',
  Contact0 TEXT DEFAULT '',
  Contact1 TEXT DEFAULT '',
  Fax TEXT DEFAULT '',
  HandPhone TEXT DEFAULT '',
  OfficePhone TEXT DEFAULT '',
  QueryID TEXT DEFAULT '',
  SupplierName0 TEXT DEFAULT '',
  SupplierName1 TEXT DEFAULT '');

CREATE TABLE TBSystemConfig (
  Address TEXT DEFAULT '',
  CookPrintWidth INTEGER DEFAULT 0,
  CounterPrintWidth INTEGER DEFAULT 0,
  IsChain INTEGER DEFAULT 0,
  IsCoupon INTEGER DEFAULT 0,
  IsDirectly INTEGER DEFAULT 0,
  IsPoint INTEGER DEFAULT 0,
  IsPointSettle INTEGER DEFAULT 0,
  IsPrintSend INTEGER DEFAULT 0,
  IsRounding INTEGER DEFAULT 0,
  IsUsePos INTEGER DEFAULT 0,
  IsUseTouch INTEGER DEFAULT 0,
  Phone TEXT DEFAULT '',
  PrintBack INTEGER DEFAULT 0,
  PrintCook INTEGER DEFAULT 0,
  PrintNumType INTEGER DEFAULT 0,
  PrintPage0 INTEGER DEFAULT 0,
  PrintPage1 INTEGER DEFAULT 0,
  PrintTag INTEGER DEFAULT 0,
  PrintType1 INTEGER DEFAULT 0,
  PrintType2 INTEGER DEFAULT 0,
  ServerIP TEXT DEFAULT '',
  ShopID TEXT DEFAULT '',
  ShopName TEXT DEFAULT '',
  StockSale INTEGER DEFAULT 0,
  SysImage BLOB,
  VpnID TEXT DEFAULT '',
  VpnPW TEXT DEFAULT '',
  WriteCardID INTEGER DEFAULT 0);

CREATE TABLE TBTableArea (
  AreaID INTEGER PRIMARY KEY,
  AreaName0 TEXT DEFAULT '',
  AreaName1 TEXT DEFAULT '',
  OrderID INTEGER DEFAULT 0,
  PlaceID TEXT DEFAULT '');

CREATE TABLE TBTableChange (
  FromTable TEXT DEFAULT '',
  InDate TEXT DEFAULT '',
  InputID TEXT DEFAULT '',
  ToTable TEXT DEFAULT '',
  UserID TEXT DEFAULT '');

CREATE TABLE TBTableList (
  TableID TEXT PRIMARY KEY,
  Amount REAL DEFAULT 0,
  AreaID INTEGER DEFAULT 0,
  BookingID TEXT DEFAULT '',
  CheckInTime TEXT DEFAULT '',
  Deposit REAL DEFAULT 0,
  InputID TEXT DEFAULT '',
  OrderID INTEGER DEFAULT 0,
  TableName0 TEXT DEFAULT '',
  TableName1 TEXT DEFAULT '',
  TableState INTEGER DEFAULT 0,
  TableType INTEGER DEFAULT 0,
  UserID TEXT DEFAULT '');

CREATE TABLE TBTableType (
  TypeID INTEGER PRIMARY KEY,
  BaseConsume REAL DEFAULT 0,
  OpenType INTEGER DEFAULT 0,
  Service REAL DEFAULT 0,
  TypeName0 TEXT DEFAULT '',
  TypeName1 TEXT DEFAULT '');

CREATE TABLE TBTakeAway (
  Adds TEXT DEFAULT '',
  Counts NUMERIC DEFAULT 0,
  Price NUMERIC DEFAULT 0,
  Tel TEXT DEFAULT '');

CREATE TABLE TBTouch (
  BuyType INTEGER DEFAULT 0,
  Counts NUMERIC DEFAULT 0,
  Flag INTEGER DEFAULT 0,
  MainID TEXT DEFAULT '',
  Message TEXT DEFAULT '',
  TableID TEXT DEFAULT '',
  TableIDOld TEXT DEFAULT '');

CREATE TABLE TBTouchAddConsum (
  Counts NUMERIC DEFAULT 0,
  MainID TEXT DEFAULT '',
  Memos TEXT DEFAULT '',
  MenuID TEXT DEFAULT '');

CREATE TABLE TBUnit (
  UnitID TEXT PRIMARY KEY,
  UnitName0 TEXT DEFAULT '',
  UnitName1 TEXT DEFAULT '',
  UseYn INTEGER DEFAULT 0);

CREATE TABLE TBUserInfo (
  UserID TEXT PRIMARY KEY,
  Address TEXT DEFAULT '',
  BirthDay TEXT DEFAULT '',
  BusinessRange INTEGER DEFAULT 0,
  IdentityCard TEXT DEFAULT '',
  Indate TEXT DEFAULT '',
  InUserID TEXT DEFAULT '',
  PassWord TEXT DEFAULT '',
  PlaceID TEXT DEFAULT '',
  QueryID TEXT DEFAULT '',
  Sex TEXT DEFAULT '',
  Telephone TEXT DEFAULT '',
  UserName0 TEXT DEFAULT '',
  UserName1 TEXT DEFAULT '',
  UseYN INTEGER DEFAULT 0,
  Weges NUMERIC DEFAULT 0);

CREATE TABLE TBUserPower (
  MenuTire TEXT DEFAULT '',
  UserID TEXT DEFAULT '');

CREATE TABLE TBWaiterBonus (
  InputID TEXT DEFAULT '',
  Service NUMERIC DEFAULT 0,
  UserID TEXT DEFAULT '');

-- ---------------------------------------------------------------------------
-- Rows the program needs to start (PlaceID 01, CounterID 01, user 0001 / 123)
-- ---------------------------------------------------------------------------
-- Printing: one copy of the receipt (PrintPage0) and of the kitchen slip (PrintPage1); take-away prints both
-- (PrintCook, PrintTag). The kitchen prints on the default printer (本地打印), its runner point too (Prints '').
INSERT INTO TBSystemConfig (ShopID,ShopName,Phone,Address,IsChain,IsPoint,IsCoupon,IsPointSettle,WriteCardID,IsRounding,
  CounterPrintWidth,CookPrintWidth,PrintPage0,PrintPage1,IsPrintSend,PrintBack,PrintType1,PrintType2,IsUsePos,IsUseTouch,
  IsDirectly,PrintNumType,StockSale,PrintCook,PrintTag,ServerIP,VpnID,VpnPW)
VALUES ('001','示例餐厅','','',0,0,0,0,0,0, 0,0,1,1,0,0,0,0,0,0, 0,0,1,1,1,'','','');

INSERT INTO TBDelivery (DeliveryID,Name0,Name1,Prints) VALUES ('1','传菜部','Runners','');

INSERT INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) VALUES
('01','前台','Front desk',1,1,1,'不打印','0',1),
('02','厨房','Kitchen',0,1,1,'本地打印','1',2);

INSERT INTO TBUserInfo (UserID,UserName0,UserName1,PassWord,Sex,PlaceID,BusinessRange,UseYN,Indate,InUserID) VALUES
('0001','管理员','Admin','123','0','01',1,0,'2026-01-01 00:00:00','0001');

INSERT INTO TBOrderList (OrderID,OrderName0,OrderName1,StartTime,EndTime) VALUES (1,'全天','All day','0000','0000');

INSERT INTO TBTableType (TypeID,TypeName0,TypeName1,BaseConsume,Service,OpenType) VALUES
(1,'大厅','Hall',0,0,0),
(2,'快餐','Fast food',0,0,1);

INSERT INTO TBTableArea (AreaID,AreaName0,AreaName1,OrderID,PlaceID) VALUES (1,'大厅','Hall',1,'01');

INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,Amount,OrderID) VALUES
('101','101','101',1,1,1,0,1),
('102','102','102',1,1,1,0,2),
('103','103','103',1,1,1,0,3),
('201','201','201',1,2,1,0,4);

INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES ('1','份','Portion',0),('2','瓶','Bottle',0);

-- Classes 1 (consumables) and 2 (set menus) are fixed by the code, and GoodsM hides class 3 with them,
-- so dish classes start at 4; a root class has ParentID=ClassID.
INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES
(1,'消耗品','Consumables',1,0,1,0),
(2,'套餐','Set menus',2,0,2,0),
(4,'酒水','Drinks',4,1,4,0),
(5,'热菜','Hot dishes',5,1,3,0);

INSERT INTO TBMenuList (MenuID,MenuName0,MenuName1,QueryID,ClassID,UnitID,SPrice,CPrice,MPrice,Rate,OrderID,PlaceID,
  IsSale,IsCompo,IsStock,IsDiscount,IsStop,IsService,IsShowClient,IsHotMenu,UseYn) VALUES
('1001','宫保鸡丁','Kung pao chicken','GBJD',5,'1',28,12,25,1,1,'02',1,0,0,1,0,0,1,0,0),
('1002','鱼香肉丝','Yuxiang pork','YXRS',5,'1',22,9,20,1,2,'02',1,0,0,1,0,0,1,0,0),
('1003','啤酒','Beer','PJ',4,'2',8,3,8,1,3,'01',1,0,1,1,0,0,1,0,0);

INSERT INTO TBPlaceGoods (PlaceID,MenuID,IsSale,Stock,AlarmStock,OrderID) VALUES
('02','1001',0,0,0,1),('02','1002',0,0,0,2),('01','1003',0,100,10,3);

INSERT INTO TBComboList (ListName,ItemValue,ItemText0,ItemText1,ItemSort) VALUES
('TableState','1','空闲','Free',1),('TableState','2','使用','In use',2),('TableState','3','预订','Booked',3),('TableState','4','停用','Out of service',4),
('OpenType','0','先吃后付','Eat first, pay after',1),('OpenType','1','先付后吃','Pay first',2),
('BuyFlag','1','点菜','Ordered',1),('BuyFlag','2','退菜','Returned',2),('BuyFlag','3','赠送','Gift',3),('BuyFlag','4','转出','Moved out',4),('BuyFlag','5','转入','Moved in',5),
('BuyType','0','即起','Serve now',1),('BuyType','1','叫起','Hold',2),
('AddConSumCMenu','1','退菜','Return',1),('AddConSumCMenu','2','转台','Move to table',2),('AddConSumCMenu','3','赠送','Gift',3),('AddConSumCMenu','4','备注','Remark',4),('AddConSumCMenu','5','催菜','Rush',5),
('UseYn','0','使用','In use',1),('UseYn','1','停用','Not in use',2),
('ExitYn','0','在职','Employed',1),('ExitYn','1','离职','Left',2),
('YesNo','1','是','Yes',1),('YesNo','0','否','No',2),
('Sex','0','男','Male',1),('Sex','1','女','Female',2),
('RemarkType','0','点单备注','Order remark',1),('RemarkType','1','退单备注','Return remark',2),
('DiscountFlag','0','每天','Every day',1),('DiscountFlag','1','按星期','On chosen weekdays',2),('DiscountFlag','2','按日期','Date range',3),
('InOutFlag','1','存款','Deposit',1),('InOutFlag','2','取款','Withdrawal',2),('InOutFlag','3','消费','Consumption',3),('InOutFlag','4','积分兑换','Point redemption',4),
('ChangeMoney','6','转出','Transfer out',1),('ChangeMoney','7','转入','Transfer in',2),('ChangeMoney','8','换卡','Card replaced',3),
('ALL','0','全部','All',1),
('ZDSZJE','0','挂账金额超过最大金额时不能挂账','Credit cannot exceed the maximum amount',1),
('MBPWCG','0','会员密码修改成功后请妥善保管','Keep the new member password safe',1),
('JZFS','0','消费金额|现金|票券|会员卡|银行卡|挂账|折扣|免单|发票','Amount|Cash|Ticket|Member card|Bank card|Credit|Discount|Free|Invoice',1);

-- Back-office menu: MenuTire xx0000 top, xxyy00 second level; MenuPath Folder.Class under TortaVo.IXVELIN.
INSERT INTO TBProgram (MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,SystemFlag,UseYn) VALUES
('010000','基础资料','Basic data','','(&B)',0,0),
('010100','商品信息','Dishes','BaseInfo.GoodsM','(&A)',0,0),
('010200','套餐管理','Set menus','BaseInfo.SetMenuM','(&B)',0,0),
('010300','消耗品管理','Consumables','BaseInfo.ConsumablesM','(&C)',0,0),
('010400','计量单位','Units','BaseInfo.UnitM','(&D)',0,0),
('010500','点/退单备注','Remarks','BaseInfo.MoreM','(&E)',0,0),
('010600','打折方案','Discounts','BaseInfo.DiscountM','(-F)',0,0),
('010700','房台类型','Table types','BaseInfo.TableTypeM','(&G)',0,0),
('010800','房台区域','Areas','BaseInfo.AreaM','(&H)',0,0),
('010900','餐台信息','Tables','BaseInfo.TableM','(&I)',0,0),
('011000','终端信息','Terminals','BaseInfo.ClientM','(&J)',0,0),
('011100','服务铃','Service bells','BaseInfo.RingM','(-K)',0,0),
('011200','部门管理','Departments','BaseInfo.PlaceM','(&L)',0,0),
('011300','传菜部','Runner points','BaseInfo.DeliveryM','(&M)',0,0),
('011400','打印机管理','Printers','BaseInfo.PrintM','(&N)',0,0),
('011500','市别','Meal periods','BaseInfo.OrderM','(-O)',0,0),
('011600','用户信息','Users','BaseInfo.UserM','(&P)',0,0),
('020000','会员管理','Members','','(&M)',0,0),
('020100','会员类型','Member types','Menbers.MenberTypeM','(&A)',0,0),
('020200','会员信息','Member cards','Menbers.MenberInfoM','(&B)',0,0),
('020300','存取款','Deposit/withdraw','Menbers.CardMoneyM','(&C)',0,0),
('020400','会员转账','Transfer','Menbers.ChangeMoneyM','(&D)',0,0),
('020500','会员换卡','Replace card','Menbers.CardChangeM','(&E)',0,0),
('020600','积分兑换','Redeem points','Menbers.GetPointM','(&F)',0,0),
('020700','会员密码','Member password','Menbers.PassWordM','(&G)',0,0),
('020800','会员消费查询','Member consumption','Menbers.MemberConsumM','(-H)',0,0),
('020900','挂账单位','Credit companies','Menbers.CreditCompanyM','(&I)',0,0),
('021000','挂账查询','Credit query','Menbers.QueryCreditListM','(&J)',0,0),
('030000','库存管理','Stock','','(&S)',0,0),
('030100','供货商信息','Suppliers','StockInfo.SupplierM','(-A)',0,0),
('030200','进货管理','Purchases','StockInfo.PurchaseM','(&B)',0,0),
('030300','退货管理','Returns','StockInfo.ReturnsM','(&C)',0,0),
('030400','调拨管理','Transfers','StockInfo.AllocationM','(&D)',0,0),
('030500','库存盘点','Stock-taking','StockInfo.InventoryM','(-E)',0,0),
('030600','当前库存','Current stock','StockInfo.CurrentStockM','(&F)',0,0),
('030700','库存报警','Low stock','StockInfo.AlarmStockM','(&G)',0,0),
('040000','统计查询','Reports','','(&R)',0,0),
('040100','结账单查询','Checkouts','TotalCount.QueryCheckOutM','(&A)',0,0),
('040200','消费明细查询','Consumption','TotalCount.QueryConsumM','(&B)',0,0),
('040300','收银明细查询','Cash register','TotalCount.QueryMoneyM','(&C)',0,0),
('040400','服务员提成','Waiter bonus','TotalCount.QueryWaiterM','(&D)',0,0),
('040500','菜品销售统计','Dish sales','TotalCount.CountConsumM','(&E)',0,0),
('050000','系统设置','System','','(&Y)',0,0),
('050100','系统参数','Settings','Systems.frmConfig','(&A)',0,0),
('050200','系统语言设定','Languages','Systems.frmLanguage','(&B)',0,0),
('060000','美食网','Online','','(&O)',0,0),
('060100','同步菜单','Sync menu','Talretec.MenuInfoM','(&A)',0,0),
('060200','会员同步','Sync members','Talretec.MemberM','(&B)',0,0),
('060300','发布招聘','Post a job ad','Talretec.JopM','(&C)',0,0);

INSERT INTO TBUserPower (UserID,MenuTire) SELECT '0001',MenuTire FROM TBProgram;

INSERT INTO TBMessageBox (ID,Message,Message1) VALUES
('1','Please select or enter the information first.','请选择或输入信息！'),
('2','Are you sure?','您确实要执行此操作吗？'),
('3','Done.','操作成功！'),
('4','Please select the record first.','请选择要操作的信息！'),
('5','Please enter the name.','请输入名称！'),
('6','Saved.','信息保存成功！');

-- Foreign language (LANGUAGE_FLAG 1): BaseForm.ShowMessge shows TBMessageBox.Message by id (Message1 is the Chinese);
-- GlovalFunction.GetLanguage relabels a form's controls from TBLanguage by FormID (ControlText foreign, ControlText1 Chinese).
INSERT INTO TBMessageBox (ID,Message,Message1) VALUES
('7','The current record is not valid.','当前商品信息有误！'),
('8','Please enter the number or code.','请输入会员卡号！'),
('9','This number is already in use; please enter another one.','此编号已经使用，请设定其它编号！'),
('10','Please enter the member card password.','请输入会员卡密码！'),
('11','The card number or password is incorrect.','所输入的会员卡号或密码不正确！'),
('20','Please select the bar counter.','请选择吧台信息！'),
('21','Please enter the default discount rate.','请输入默认折扣率！'),
('22','Please select the weekdays of the discount.','请选择要进行折扣的星期信息！'),
('23','The start date cannot be later than the end date.','打折开始日期不能大于结束日期！'),
('24','Please select the unit.','请选择计量单位！'),
('25','Please select the dish''s department.','请选择商品所属的部门信息！'),
('26','This start time is already in use.','当前设定的开始时间已经使用！'),
('27','Please enter the set menu price.','请输入套餐价格！'),
('28','Please add the dishes of the set menu.','请设定套餐的菜品信息！'),
('29','A set menu holds at most 100 dishes.','套餐最多只能设置100个！'),
('30','Please enter the amount.','请输入存取款金额！'),
('31','The amount cannot be less than zero.','存取款金额不能小于零！'),
('32','The bonus amount cannot be less than zero.','赠送金额不能小于零！'),
('33','The amount cannot exceed the card balance.','因取款金额大于会员卡余额，不能进行取款！'),
('34','Deposit/withdrawal done.','存取款业务操作成功！'),
('35','Cannot transfer to the same card.','同一个会员卡不能进行转帐！'),
('36','Please enter the member card number.','请输入转入会员卡号！'),
('37','Only a stored-value card can receive a transfer.','转入会员卡号不正确，只有存储卡才能进行转账！'),
('38','Transfer done.','会员卡金额转帐成功！'),
('41','The quantity cannot exceed the maximum gift quantity.','赠送物品数量不能大于最大赠送数量！'),
('42','Please select the member.','请选择会员信息！'),
('43','No gift items chosen.','未发现已选赠送物品信息！'),
('44','Not enough points on this card for the gifts.','因当前会员卡的积分不够，不能进行赠送商品！'),
('45','Gifts redeemed.','兑分物品赠送成功！'),
('46','This card is not a points card; no gifts.','因当前会员不是积分卡会员，不能享受赠送物品！'),
('47','This member is suspended; no gifts.','因当前会员状态为停用，不能享受赠送物品！'),
('48','Please set the member type.','请设定会员类型信息！'),
('49','Please enter the points rate (0.9 = 0.9 points per 1 spent).','请输入现金兑积分比例（0.9=每消费一元积0.9分）！'),
('50','No discount scheme set (members use regular schemes only).','您还没有设定打折方案(会员打折只支持常规打折方案)！'),
('51','Choose at least one of points, discount or stored-value card.','在积分卡、打折卡、存值卡中必须至少要选择一项！'),
('52','Please enter the old password.','请输入会员原密码！'),
('53','Please enter the new password.','请输入会员新密码！'),
('54','Please confirm the new password.','请输入会员确认新密码！'),
('55','The new password and its confirmation differ.','会员新密码和确认密码不一致！'),
('56','The old password is incorrect.','会员原密码不正确！'),
('57','Member password changed.','会员密码修改成功！'),
('58','Reset this member''s password?','您确实要恢复此会员密码信息吗？'),
('59','Member password reset.','会员密码恢复成功！'),
('60','Please enter a valid quantity.','请正确输入入库数量！'),
('61','The quantity cannot exceed the current stock.','调拨数量不能大于现库存数量！'),
('62','The source and target depots cannot be the same.','调出仓库和调入仓库不能为同一个仓库！'),
('63','Please select the depot.','请选择仓库信息！'),
('64','Please add the items first.','请设定要进行入库的商品信息！'),
('65','Please enter the unit price.','请输入入库商品单价！'),
('66','Please select the supplier.','请选择供货商信息！'),
('67','Please enter a 3-digit outlet number.','请输入长度为3位的营业点编号！');

INSERT INTO TBLanguage (FormID,ControlType,ControlName,ControlText,ControlText1) VALUES
('GoodsM','GroupBox','gbType','Dish classes','商品类信息'),
('GoodsM','GroupBox','gbGoods','Dishes','商品信息'),
('GoodsM','Label','lbID','Code/Pinyin','商品代码/拼音码'),
('GoodsM','Button','btnSubAdd','Ingredients','成分管理'),
('PrintM','Label','lbPrintName','Printer name','打印机名称'),
('PrintM','Button','btnNew','New','新 建'),
('PrintM','Button','btnEdit','Edit','修 改'),
('PrintM','Button','btnDel','Delete','删 除'),
('MenberInfoM','Label','lbID','Card no./ID','会员卡号/编号'),
('MenberInfoM','Label','lbType','Member type','会员类型'),
('CardMoneyM','GroupBox','gbChange','Deposits/withdrawals','存取款记录'),
('CardMoneyM','Label','lbID','Card no./ID','会员卡号/编号'),
('CardMoneyM','GroupBox','gbMenber','Members','会员信息'),
('ChangeMoneyM','GroupBox','gbMenber','Members','会员信息'),
('ChangeMoneyM','Label','lbID','Card no./ID','会员卡号/编号'),
('ChangeMoneyM','GroupBox','gbChange','Transfers','转帐记录'),
('CardChangeM','GroupBox','gbMenber','Members','会员信息'),
('CardChangeM','Label','lbID','Card no./ID','会员卡号/编号'),
('CardChangeM','GroupBox','gbChange','Card changes','换卡记录'),
('GetPointM','Label','lbID','Card no.','会员卡号'),
('GetPointM','GroupBox','gbPoint','Gifts available','可选赠送物品列表'),
('GetPointM','Button','btnNewPoint','New gift item','新建兑分物品'),
('GetPointM','GroupBox','gpPoint1','Gifts chosen','已选赠送物品列表'),
('GetPointM','Button','btnSave','Save chosen gifts','保存当前赠送物品'),
('GetPointM','GroupBox','gbPoint3','Gifts given before','历时赠送物品列表'),
('GetPointM','Label','lbName','Name:','会员名称：'),
('GetPointM','Label','lbPW','Password','密码'),
('GetPointM','Label','lbType','Type:','会员类型：'),
('GetPointM','Label','lbPoint','Points:','当前积分：'),
('GetPointM','Label','lbState','Status:','会员状态：'),
('PassWordM','Button','btnSave2','Reset password','恢 复 密 码'),
('PassWordM','Button','btnSave1','Change password','修 改 密 码'),
('PassWordM','Label','lbNewPW1','Confirm new','确认新密码'),
('PassWordM','Label','lbNewPW','New password','会员新密码'),
('PassWordM','Label','lbOldPW','Old password','会员原密码'),
('PassWordM','Label','lbID','Card no./ID','会员卡号/编号'),
('PassWordM','Label','lbMenberID1','Member ID','会员编号'),
('PassWordM','Label','lbCardID1','Card no.','会员卡号'),
('PassWordM','Label','lbName1','Member name','会员名称'),
('MemberConsumM','Label','lbMonth1','Past month','最近一个月'),
('MemberConsumM','Label','lbQianDay','2 days ago','前天'),
('MemberConsumM','Label','lbMonth2','This month','本月'),
('MemberConsumM','Label','lbWeek1','Last 7 days','最近7天'),
('MemberConsumM','Label','lbMonth3','Last month','上月'),
('MemberConsumM','Label','lbYesterday','Yesterday','昨天'),
('MemberConsumM','Label','lbToDay','Today','今天'),
('MemberConsumM','Label','lbID','Card no.','会员卡号'),
('MemberConsumM','Label','lbDate','Date range','日期范围'),
('MemberConsumM','GroupBox','gbGoods','Dishes','商品信息'),
('QueryCreditListM','Label','lbMonth1','Past month','最近一个月'),
('QueryCreditListM','Label','lbQianDay','2 days ago','前天'),
('QueryCreditListM','Label','lbMonth2','This month','本月'),
('QueryCreditListM','Label','lbWeek1','Last 7 days','最近7天'),
('QueryCreditListM','Label','lbMonth3','Last month','上月'),
('QueryCreditListM','Label','lbYesterday','Yesterday','昨天'),
('QueryCreditListM','Label','lbToDay','Today','今天'),
('QueryCreditListM','Label','lbID','Company/Pinyin','单位名称/拼音码'),
('QueryCreditListM','Label','lbDate','Date range','日期范围'),
('QueryCreditListM','GroupBox','gbGoods','Dishes','商品信息'),
('PurchaseM','Label','lbEndDate','End date','结束日期'),
('PurchaseM','Label','lbSupplier','Supplier','供货商'),
('PurchaseM','Label','lbStrDate','Start date','开始日期'),
('PurchaseM','Label','lbMonth1','Past month','最近一个月'),
('PurchaseM','Label','lbQianDay','2 days ago','前天'),
('PurchaseM','Label','lbMonth2','This month','本月'),
('PurchaseM','Label','lbWeek1','Last 7 days','最近7天'),
('PurchaseM','Label','lbMonth3','Last month','上月'),
('PurchaseM','Label','lbYesterday','Yesterday','昨天'),
('PurchaseM','Label','lbToDay','Today','今天'),
('PurchaseM','GroupBox','gbGoods','Dishes','商品信息'),
('ReturnsM','GroupBox','gbGoods','Dishes','商品信息'),
('ReturnsM','Label','lbMonth1','Past month','最近一个月'),
('ReturnsM','Label','lbQianDay','2 days ago','前天'),
('ReturnsM','Label','lbMonth2','This month','本月'),
('ReturnsM','Label','lbWeek1','Last 7 days','最近7天'),
('ReturnsM','Label','lbMonth3','Last month','上月'),
('ReturnsM','Label','lbYesterday','Yesterday','昨天'),
('ReturnsM','Label','lbToDay','Today','今天'),
('ReturnsM','Label','lbEndDate','End date','结束日期'),
('ReturnsM','Label','lbSupplier','Supplier','供货商'),
('ReturnsM','Label','lbStrDate','Start date','开始日期'),
('AllocationM','GroupBox','gbGoods','Dishes','商品信息'),
('AllocationM','Label','lbMonth1','Past month','最近一个月'),
('AllocationM','Label','lbQianDay','2 days ago','前天'),
('AllocationM','Label','lbMonth2','This month','本月'),
('AllocationM','Label','lbWeek1','Last 7 days','最近7天'),
('AllocationM','Label','lbMonth3','Last month','上月'),
('AllocationM','Label','lbYesterday','Yesterday','昨天'),
('AllocationM','Label','lbToDay','Today','今天'),
('AllocationM','Label','lbEndDate','End date','结束日期'),
('AllocationM','Label','lbStrDate','Start date','开始日期'),
('InventoryM','Label','lbMonth1','Past month','最近一个月'),
('InventoryM','Label','lbQianDay','2 days ago','前天'),
('InventoryM','Label','lbMonth2','This month','本月'),
('InventoryM','Label','lbWeek1','Last 7 days','最近7天'),
('InventoryM','Label','lbMonth3','Last month','上月'),
('InventoryM','Label','lbYesterday','Yesterday','昨天'),
('InventoryM','Label','lbToDay','Today','今天'),
('InventoryM','Label','lbEndDate','End date','结束日期'),
('InventoryM','Label','lbStrDate','Start date','开始日期'),
('InventoryM','GroupBox','gbGoods','Dishes','商品信息'),
('CurrentStockM','Label','lbPlace','Department','部门名称'),
('CurrentStockM','Label','lbType','Dish class','商品类别'),
('AlarmStockM','Label','lbPlace','Department','部门名称'),
('AlarmStockM','Label','lbType','Dish class','商品类别'),
('QueryCheckOutM','Label','lbDate','Date range','日期范围'),
('QueryCheckOutM','Label','lbCount','Cash desk','收银台'),
('QueryCheckOutM','Label','lbID','Bill/Table','帐单/餐台号'),
('QueryCheckOutM','GroupBox','gbGoods','Dishes','商品信息'),
('QueryCheckOutM','Label','lbMonth1','Past month','最近一个月'),
('QueryCheckOutM','Label','lbQianDay','2 days ago','前天'),
('QueryCheckOutM','Label','lbMonth2','This month','本月'),
('QueryCheckOutM','Label','lbWeek1','Last 7 days','最近7天'),
('QueryCheckOutM','Label','lbMonth3','Last month','上月'),
('QueryCheckOutM','Label','lbYesterday','Yesterday','昨天'),
('QueryCheckOutM','Label','lbToDay','Today','今天'),
('QueryConsumM','Label','lbMonth1','Past month','最近一个月'),
('QueryConsumM','Label','lbQianDay','2 days ago','前天'),
('QueryConsumM','Label','lbMonth2','This month','本月'),
('QueryConsumM','Label','lbWeek1','Last 7 days','最近7天'),
('QueryConsumM','Label','lbMonth3','Last month','上月'),
('QueryConsumM','Label','lbYesterday','Yesterday','昨天'),
('QueryConsumM','Label','lbToDay','Today','今天'),
('QueryConsumM','Label','lbCount','Order type','点单方式'),
('QueryConsumM','Label','lbDate','Date range','日期范围'),
('QueryMoneyM','Label','lbMonth1','Past month','最近一个月'),
('QueryMoneyM','Label','lbQianDay','2 days ago','前天'),
('QueryMoneyM','Label','lbMonth2','This month','本月'),
('QueryMoneyM','Label','lbWeek1','Last 7 days','最近7天'),
('QueryMoneyM','Label','lbMonth3','Last month','上月'),
('QueryMoneyM','Label','lbYesterday','Yesterday','昨天'),
('QueryMoneyM','Label','lbToDay','Today','今天'),
('QueryMoneyM','Label','lbID','Bill/Table','帐单/餐台号'),
('QueryMoneyM','Label','lbCount','Cash desk','收银台'),
('QueryMoneyM','Label','lbDate','Date range','日期范围'),
('QueryMoneyM','GroupBox','gbGoods','Dishes','商品信息'),
('QueryWaiterM','Label','lbMonth1','Past month','最近一个月'),
('QueryWaiterM','Label','lbQianDay','2 days ago','前天'),
('QueryWaiterM','Label','lbMonth2','This month','本月'),
('QueryWaiterM','Label','lbWeek1','Last 7 days','最近7天'),
('QueryWaiterM','Label','lbMonth3','Last month','上月'),
('QueryWaiterM','Label','lbYesterday','Yesterday','昨天'),
('QueryWaiterM','Label','lbToDay','Today','今天'),
('QueryWaiterM','Label','lbCount','Waiter','服务生'),
('QueryWaiterM','Label','lbDate','Date range','日期范围'),
('CountConsumM','Label','lbMonth1','Past month','最近一个月'),
('CountConsumM','Label','lbQianDay','2 days ago','前天'),
('CountConsumM','Label','lbMonth2','This month','本月'),
('CountConsumM','Label','lbWeek1','Last 7 days','最近7天'),
('CountConsumM','Label','lbMonth3','Last month','上月'),
('CountConsumM','Label','lbYesterday','Yesterday','昨天'),
('CountConsumM','Label','lbToDay','Today','今天'),
('CountConsumM','Label','lbClass','Dish class','菜品类'),
('CountConsumM','Label','lbDate','Date range','日期范围'),
('CountConsumM','Label','lbType','Payment','结账方式'),
('frmConfig','Label','lbVpnPW','Server password','服务器密码'),
('frmConfig','Label','lbServerIP','Server address','服务器地址'),
('frmConfig','Label','lbIsChain','Chain store','是否连锁店'),
('frmConfig','Label','lbPhone','Shop phone','本店电话'),
('frmConfig','Label','lbShopID','Shop ID','本店编号'),
('frmConfig','Label','lbShopName','Shop name','本店名称'),
('frmConfig','Button','btnSave','Save','保存信息'),
('frmConfig','Label','lbPrintTag','Print bill for take-away','外卖时是否打印结帐单'),
('frmConfig','Label','lbPrintCook','Print order for take-away','外卖是否打印点菜单'),
('frmConfig','Label','lbIsDirectly','Kitchen print (pay first)','先付款时厨房打印方式'),
('frmConfig','Label','lbStockSale','Sell at zero stock','0库存是否可以销售'),
('frmConfig','Label','lbIsUseTouch','Use touch-screen ordering','是否使用触摸屏点菜机'),
('frmConfig','Label','lbIsUsePos','Use POS handhelds','是否使用POS点菜宝'),
('frmConfig','Label','lbPrintType2','Runner print mode','传菜打印方式'),
('frmConfig','Label','lbMSG3','0 = no print','0代表不打印'),
('frmConfig','Label','lbIsPrintSend','Runner copies','传菜打印次数'),
('frmConfig','Label','lbPrintType1','Order print mode','点单打印方式'),
('frmConfig','Label','lbMSG2','0 = no print','0代表不打印'),
('frmConfig','Label','lbPrintPage1','Order copies','点单打印次数'),
('frmConfig','Label','lbPrintBack','Print returns on bill','结帐单是否打印已退信息'),
('frmConfig','Label','lbMSG1','0 = no print','0代表不打印'),
('frmConfig','Label','lbPrintPage0','Bill copies','结账打印次数'),
('frmConfig','Label','lbPrintWidth','Kitchen printer width','后厨小票打印机宽度'),
('frmConfig','Label','lbIsRounding','Rounding of amount due','应收金额取整方案'),
('frmConfig','Label','lbIsPointSettle','Pay directly by points card','结账时是否可以直接用积分卡结账'),
('frmConfig','Label','lbIsCoupon','Vouchers with discount scheme','按打折方案结账时是否可以使用代金卷'),
('frmConfig','Label','lbIsPoint','Points/discount card with discount scheme','按打折方案结账时是否可以使用积分卡或打折卡'),
('frmConfig','Label','lbWriteCardID','Allow typing member ID at checkout','结账时是否允许手动输入会员编号'),
('frmConfig','Label','label1','Receipt print (pay first)','先付款时票据打印方式'),
('frmConfig','Label','label2','Counter printer width','总台小票打印机宽度'),
('frmLanguage','Button','btnSave','Save','保存信息'),
('MenuInfoM','Label','label1','Yanbian Food Net','延边美食网'),
('MenuInfoM','Button','btnOK','Sync menu','同 步 菜 单');

-- Labels of the purchase and return slips (PurchaseM, ReturnsM) in the foreign language, in Indexs order.
INSERT INTO TBLanguage (FormID,ControlType,ControlName,ControlText,ControlText1,Indexs) VALUES
('Purchase','PrintParam','ManifestID','Bill No.: ','货单编号：',0),
('Purchase','PrintParam','Supplier','Supplier: ','供货商：',1),
('Purchase','PrintParam','Payables','Payable: ','应付款：',2),
('Purchase','PrintParam','Paid','Paid: ','已付款：',3),
('Purchase','PrintParam','InDepot','Into store: ','入库仓库：',4),
('Purchase','PrintParam','Remark','Remark: ','备注：',5),
('Purchase','PrintParam','InDate','Date: ','采购日期：',6),
('Purchase','PrintParam','MenuID','Code','商品编号',7),
('Purchase','PrintParam','SPrice','Price','单价',8),
('Purchase','PrintParam','Amount','Qty','数量',9),
('Purchase','PrintParam','Price','Amount','金额',10),
('Purchase','PrintParam','Title','Stock-in slip','入    库    单',11),
('Purchase','PrintParam','ShenheRen','Checked by','审核人',12),
('Purchase','PrintParam','JinbanRen','Handled by','经办人',13),
('Purchase','PrintParam','MenuName','Goods','商品名称',14),
('Returns','PrintParam','ManifestID','Bill No.: ','货单编号：',0),
('Returns','PrintParam','Supplier','Supplier: ','供货商：',1),
('Returns','PrintParam','Receivables','Receivable: ','应收款：',2),
('Returns','PrintParam','Receiving','Received: ','已收款：',3),
('Returns','PrintParam','OutDepot','Out of store: ','出库仓库：',4),
('Returns','PrintParam','Remark','Remark: ','备注：',5),
('Returns','PrintParam','InDate','Date: ','采购日期：',6),
('Returns','PrintParam','MenuID','Code','商品编号',7),
('Returns','PrintParam','SPrice','Price','单价',8),
('Returns','PrintParam','Amount','Qty','数量',9),
('Returns','PrintParam','Price','Amount','金额',10),
('Returns','PrintParam','Title','Return slip','退    货    单',11),
('Returns','PrintParam','ShenheRen','Checked by','审核人',12),
('Returns','PrintParam','JinbanRen','Handled by','经办人',13),
('Returns','PrintParam','MenuName','Goods','商品名称',14);
