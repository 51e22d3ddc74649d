-- Test data: two centres' users, courses with their taxes, menus, lookups, tickets and notifications.
INSERT INTO AppDetail VALUES ('17', 'Billing', '2,3'), ('53', 'Circulars', '2,3'), ('60', 'Helpdesk', '2,3');
INSERT INTO tbl_CenterDetails (CenterID, CenterName, CenterType, AFlag) VALUES ('C01', 'North Centre', 1, 1),
  ('C02', 'South Centre', 1, 1), ('C03', 'East Centre', 1, 1);
INSERT INTO tbl_UserDetails (UserID, UserName, Pwd, UserType, RoleID, IsActive, Aflag, CenterID, AppID, Name, Email) VALUES
  ('u1', 'asha.k', 'secret', 'Cashier', 2, 1, 1, 'C01', '17', 'Asha K', 'asha@example.com'),
  ('u2', 'ravi.m', 'other', 'Manager', 3, 1, 1, 'C02', '17', 'Ravi M', NULL);
INSERT INTO UserCenter (UserId, CenterId) VALUES ('u1', 'C02'), ('u1', 'C03');
INSERT INTO tbl_Stream VALUES (2, 'Medical');
INSERT INTO CourseAcctType VALUES (1, 'Engineering'), (2, 'Medical');
INSERT INTO tbl_PayModeTypes VALUES (1, 'Cash'), (2, 'Cheque');
INSERT INTO tbl_CrsMaster (CrsCode, CourseName, TotCrsFee, TotNoInst, Regfee, AdmsnFee, StartDt, EndDt, InstAmt1, InstDt1, InstAmt2,
  InstDt2, StaxID, DVATID, Acct_Type, CrsFeeTypeID, CrsHeadTypeID, Aflag, Stream) VALUES
  ('C01MED26', '2026-27 Batch Medical Two Year', 11000, 2, 1000, 2000, '2026-04-01 00:00:00', '2028-03-31 00:00:00', 5000,
   '2026-06-01 00:00:00', 3000, '2026-09-01 00:00:00', 'ST18', 'VAT5', 2, 1, 1, 1, 2),
  ('C01ENG26', '2026-27 Batch Engineering One', 5000, 0, 5000, 0, '2026-04-01 00:00:00', '2027-03-31 00:00:00', 0, NULL, NULL,
   NULL, 'ST18', NULL, 1, 1, 1, 0, 1),
  ('C02MED26', '2026-27 Batch Medical South', 1000, 0, 1000, 0, '2026-04-01 00:00:00', '2027-03-31 00:00:00', 0, NULL, NULL, NULL,
   NULL, NULL, 2, 1, 1, 1, 2);
INSERT INTO tbl_Stax (ID, STaxID, TotalServiceTax, Servicetax, SheCess, EdCess, FromDate, ToDate, Aflag, DateCreated, IsCurrent) VALUES
  (1, 'ST18', 18, 18, 0, 0, '2026-01-01 00:00:00', '2027-12-31 00:00:00', 1, '2026-01-01 00:00:00', 1),
  (2, 'VAT5', 5, 5, 0, 0, '2026-01-01 00:00:00', '2027-12-31 00:00:00', 1, '2026-01-01 00:00:00', 1),
  (3, 'ST12', 12, 12, 0, 0, '2026-01-01 00:00:00', '2027-12-31 00:00:00', 1, '2026-01-01 00:00:00', 1),
  (4, 'ST15', 15, 15, 0, 0, '2025-01-01 00:00:00', '2025-12-31 00:00:00', 1, '2025-01-01 00:00:00', 0);
INSERT INTO tbl_VATCourseDetails VALUES ('C01MED26', 253, 'NONE', 'ST12');
INSERT INTO StudentDetail (StdKey, StudentName, DOB, MobileNo, RegNo, CourseName, NoofInst, NoInstPaid, LRTStatus, TotalFeeWStax,
  RegDate, RecievedFeeWithStax, ConcessionProvided, TotConcAmount, TotLumpsumAmount, TotActualCrsFee, LumpsumProvided, Email,
  RecievableFeeWithStax, USID, CenterName, psEmpId) VALUES
  ('S1', 'Meera Das', '2009-05-01 00:00:00', '9800000001', 'REG001', 'Medical Two Year', 2, 1, 1, 12980, '2026-04-10 00:00:00', 5000,
   0, 0, 0, 11000, 0, 'meera@example.com', 7980, 'US001', 'North Centre', 'PS001'),
  ('S2', 'Old Student', '2008-01-01 00:00:00', '9800000002', 'REG002', 'Medical', 2, 2, 2, 1000, '2025-04-10 00:00:00', 1000, 0, 0, 0,
   1000, 0, NULL, 0, 'US002', 'North Centre', 'PS002');
INSERT INTO Menu VALUES (1, 'Receipts', 'RCPT', NULL, 1), (2, 'Deposits', 'DEP', NULL, 1), (3, 'Reports', 'RPT', NULL, 0),
  (4, 'Tickets', 'TKT', NULL, 1);
INSERT INTO MenusSet VALUES ('Cash', 2, 2, 1), ('Cash', 1, 1, 1), ('Cash', 3, 3, 1), ('Admin', 4, 1, 1);
INSERT INTO MenusSetRole VALUES (2, 'Cash', 1), (2, 'Admin', 0), (3, 'Admin', 1);
INSERT INTO SearchOption VALUES (1, 'usid', 'student', 1), (2, 'mobile', 'student', 2), (3, 'pmrno', 'receipt', 1);
INSERT INTO AppUpdate VALUES (1, 'Billing', '/apps/billing-1.0.zip', '1.0', '2026-01-05 00:00:00'),
  (2, 'Billing', '/apps/billing-1.1.zip', '1.1', '2026-06-05 00:00:00');
INSERT INTO ReportTemplate (TemplateId, TemplateName, Message) VALUES (1, 'Fee receipt', '<p>Your receipt is attached.</p>');
INSERT INTO EvtelioBillingAppNotification VALUES (1, 'Welcome', 'Hello', '2026-12-01 09:00:00', 1),
  (2, 'Withdrawn', 'Old', '2026-12-02 09:00:00', 0), (3, 'Fees', 'Due soon', '2026-12-03 09:00:00', 1);
