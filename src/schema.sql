-- The database of Appdata, for SQLite: one table per entity class of AppEntities, named as the class,
-- with a column per property; Ticket holds the tickets and circulars that the context's ticket queries read.
CREATE TABLE ReportTemplate (TemplateId INTEGER PRIMARY KEY, TemplateName nvarchar, CreationDate datetime, Message nvarchar,
  ModifiedDate datetime, RevisionNo int, templateTypeId int);
CREATE TABLE EmailSetting (AppId INTEGER PRIMARY KEY, UserName nvarchar, Password nvarchar, Host nvarchar);
CREATE TABLE SMSSetup (SrNo INTEGER PRIMARY KEY, Url nvarchar, UserName nvarchar, Password nvarchar, SenderId nvarchar, IsDefault bit);
CREATE TABLE AppDetail (AppId nvarchar PRIMARY KEY, AppName nvarchar, RoleIds nvarchar);
CREATE TABLE tbl_CenterDetails (CenterID nvarchar PRIMARY KEY, CenterName nvarchar, DivisionName nvarchar, CenterLocation nvarchar,
  CenterType tinyint, CenterCode nvarchar, CommStartDt datetime, CommEndDt datetime, CommNextStartDt datetime, CommNextEndDt datetime,
  EmailID nvarchar, AFlag tinyint, CreatedBy nvarchar, CreatedDate datetime, StreamFlag tinyint, DirectorName nvarchar,
  Individual_Firm_Name nvarchar, KeyName nvarchar, InchargeName nvarchar, InchargeSignImgName nvarchar, CenterAddress nvarchar,
  LastStdKeyID bigint, IsActive tinyint, OfficeEmailID nvarchar, OfficeEmailPassword nvarchar, Acc_CenterCode nvarchar, IsAuto bit,
  BankName nvarchar, CreditCardBank nvarchar, BankNameMed nvarchar, ServiceTaxNo nvarchar, CINNO nvarchar, R_ID int, Pincode nvarchar,
  Logo nvarchar);
CREATE TABLE tbl_UserDetails (UserID nvarchar PRIMARY KEY, UserName nvarchar, Designation nvarchar, Pwd nvarchar, UserType nvarchar,
  RoleID tinyint, IsActive bit, LRecptID nvarchar, MacAddress nvarchar, Aflag tinyint, CenterID nvarchar REFERENCES tbl_CenterDetails,
  CenterStax decimal, TDSPer decimal, FUserID nvarchar, HDiskNo nvarchar, AppID nvarchar REFERENCES AppDetail, CreatedBy nvarchar,
  CreatedDate datetime, MasterPagePath nvarchar, Name nvarchar, Email nvarchar, AgentSip nvarchar, Authkey nvarchar);
CREATE TABLE UserCenter (SrNo INTEGER PRIMARY KEY, UserId nvarchar, CenterId nvarchar REFERENCES tbl_CenterDetails, CreatedDate datetime);
CREATE TABLE tbl_CrsMaster (CrsCode nvarchar PRIMARY KEY, CourseName nvarchar, TotCrsFee decimal, TotNoInst tinyint, Regfee decimal,
  AdmsnFee decimal, StartDt datetime, EndDt datetime, InstAmt1 decimal, InstDt1 datetime, InstAmt2 decimal, InstDt2 datetime,
  InstAmt3 decimal, InstDt3 datetime, InstAmt4 decimal, InstDt4 datetime, InstAmt5 decimal, InstDt5 datetime, InstAmt6 decimal,
  InstDt6 datetime, InstAmt7 decimal, InstDt7 datetime, InstAmt8 decimal, InstDt8 datetime, InstAmt9 decimal, InstDt9 datetime,
  InstAmt10 decimal, InstDt10 datetime, InstAmt11 decimal, InstDt11 datetime, InstAmt12 decimal, InstDt12 datetime, StaxID nvarchar,
  Acct_Type tinyint, CrsFeeTypeID tinyint, CrsHeadTypeID tinyint, ConcYear nvarchar, Aflag tinyint, Status bit, StaxApplicable bit,
  IsCenterExists bit, IsGenerateRollNo bit, BatchMonth nvarchar, ProspCode nvarchar, BatchType nvarchar, CreatedBy nvarchar,
  CreatedDate datetime, CommPer decimal, CrsCategory nvarchar, CrsCategoryYear nvarchar, DVATID nvarchar, Stream tinyint,
  crsSession nvarchar, ActualCrsStartDate datetime, ActualCrsEndDate datetime, CrsTypeID int, ClassID nvarchar, SubjectID int,
  CrsDuration int);
CREATE TABLE tbl_Stream (ID tinyint PRIMARY KEY, Stream nvarchar);
CREATE TABLE CourseAcctType (CrsAcctTypeId INTEGER PRIMARY KEY, CourseAcctTypeName nvarchar);
CREATE TABLE tbl_VATCourseDetails (CrsCode nvarchar, InstNo int, DVATID nvarchar, StaxID nvarchar, PRIMARY KEY (CrsCode, InstNo));
CREATE TABLE tbl_Stax (ID tinyint PRIMARY KEY, STaxID nvarchar, Servicetax decimal, SheCess decimal, EdCess decimal,
  TotalServiceTax decimal, FromDate datetime, ToDate datetime, Aflag tinyint, DateCreated datetime, CreatedBy nvarchar, IsCurrent bit);
CREATE TABLE tbl_PayModeTypes (PayModeId INTEGER PRIMARY KEY, PayModeType nvarchar);
CREATE TABLE StudentDetail (StdKey nvarchar PRIMARY KEY, StudentName nvarchar, FirstName nvarchar, LastName nvarchar, DOB datetime,
  Gender nvarchar, GOccupation nvarchar, GuardianName nvarchar, MotherName nvarchar, Address nvarchar, City nvarchar, State nvarchar,
  PinCode nvarchar, PhoneNo nvarchar, MobileNo nvarchar, RegNo nvarchar, CourseName nvarchar, RollNo nvarchar, Sction nvarchar,
  NoofInst tinyint, NoInstPaid tinyint, LRTStatus int, TotalFeeWStax decimal, RegDate datetime, Remarks nvarchar,
  RecievedFeeWithStax decimal, ConcessionProvided decimal, TotConcAmount decimal, TotLumpsumAmount decimal, TotActualCrsFee decimal,
  LumpsumProvided decimal, Email nvarchar, RecievableFeeWithStax decimal, USID nvarchar, Aflag tinyint, CenterName nvarchar,
  FormEntryStdKey nvarchar, psEmpId nvarchar, SchoolName nvarchar);
CREATE TABLE ProvisionalDetail (ID INTEGER PRIMARY KEY, CrsCode nvarchar, Name nvarchar, MobileNo nvarchar, State nvarchar,
  City nvarchar, Stream nvarchar, Email nvarchar, PMRNo nvarchar UNIQUE, PayMode nvarchar, PayModeNo nvarchar, PayModeDate datetime,
  BankName nvarchar, Amount decimal, PSID nvarchar, USID nvarchar, CreatedDate datetime, CreatedBy nvarchar, DepositedDate datetime,
  Address nvarchar, FOC bit, RegNo nvarchar, DepositeNo nvarchar, AttachmentName nvarchar, DepositSlipBase64 nvarchar,
  RefBookNo nvarchar, RefReceiptNo nvarchar);
CREATE TABLE EvtelioBillingAppNotification (NotificationId INTEGER PRIMARY KEY, NotificationTitle nvarchar, NotificationBody nvarchar,
  NotificationDate datetime, NotificationStatus tinyint);
CREATE TABLE Menu (MenuId INTEGER PRIMARY KEY, MenuName nvarchar, MenuCodeName nvarchar, MenuCreatedDate datetime, MenuIsActive bit);
CREATE TABLE MenusSet (MenuSetName nvarchar, MenuId int REFERENCES Menu, MenusOrder int, MenuSetIsActive bit,
  PRIMARY KEY (MenuSetName, MenuId));
CREATE TABLE MenusSetRole (RoleID tinyint, MenuSetName nvarchar, IsActive bit, PRIMARY KEY (RoleID, MenuSetName));
CREATE TABLE Status (StatusId INTEGER PRIMARY KEY, StatusValue nvarchar, Color nvarchar, CreatedBy nvarchar, CreatedDate datetime,
  aflag bit, StatusOrder int, Display bit);
CREATE TABLE SearchOption (SoId INTEGER PRIMARY KEY, SoName nvarchar, SoFor nvarchar, OrderId int);
CREATE TABLE AppUpdate (ID INTEGER PRIMARY KEY, AppName nvarchar, AppPath nvarchar, AppVersion nvarchar, AppDate datetime);
CREATE TABLE Ticket (TicketId INTEGER PRIMARY KEY, AppId nvarchar, CategoryId int, SeverityId int, StatusId int REFERENCES Status,
  Title nvarchar, Descriptions nvarchar, FileLocation nvarchar, RefTicketId int REFERENCES Ticket, CenterId nvarchar, CreatedBy nvarchar,
  CreatedDate datetime, IsRead bit, Approver nvarchar);
