/*
 * Top-level statements that seed the database in their own context and then work only through
 * DataRepository. The seed rows are committed before the repository is created, and the fee it
 * returns is passed back in as the amount of the provisional receipt.
 */
using System;
using System.IO;
using Appdata;
using Appdata.Model;

// Makes a new database from the schema, puts in one user, one centre and one course with its taxes,
// then signs in, prices the course and saves a provisional receipt through DataRepository.
File.Delete("example.db");
using (var db = new AppEntities())
{
    // The schema script must run before any Add, because the tables have to exist before
    // SaveChanges inserts into them.
    db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
    db.tbl_CenterDetails.Add(new tbl_CenterDetails { CenterID = "C01", CenterName = "North Centre" });
    // UserID and Pwd here are the values passed to Validate below, and CenterID ties the user to
    // the centre above.
    db.tbl_UserDetails.Add(new tbl_UserDetails { UserID = "u1", UserName = "asha", Pwd = "secret", RoleID = 2, CenterID = "C01" });
    // StaxID and DVATID match the STaxID values of the two tbl_Stax rows below.
    db.tbl_CrsMaster.Add(new tbl_CrsMaster { CrsCode = "C01MED26", CourseName = "2026-27 Batch Medical", Regfee = 1000, AdmsnFee = 2000,
        InstAmt1 = 5000, InstDt1 = new DateTime(2026, 6, 1), TotNoInst = 1, StaxID = "ST18", DVATID = "VAT5", Aflag = 1 });
    db.tbl_Stax.Add(new tbl_Stax { ID = 1, STaxID = "ST18", TotalServiceTax = 18, IsCurrent = true });
    db.tbl_Stax.Add(new tbl_Stax { ID = 2, STaxID = "VAT5", TotalServiceTax = 5, IsCurrent = true });
    db.SaveChanges();
}

var repository = new DataRepository();
Console.WriteLine("Validate: role " + repository.Validate("u1", "secret"));
var fee = repository._GetCourseFeeDetails("C01MED26");
Console.WriteLine($"_GetCourseFeeDetails: {fee.Message}, {fee.CourseName}, {fee.TotalInstNo} instalment(s), total {fee.TotalAmt}");
// The amount is the TotalAmt just returned by _GetCourseFeeDetails.
foreach (var receipt in repository.SaveProvisional("C01MED26", "Nikhil", "9811111111", "Delhi", "Delhi", "", "", "Cash", "", "", "",
    fee.TotalAmt, "", "", "u1", "", false, "", ""))
    Console.WriteLine($"SaveProvisional: {receipt.PmrNo} for {receipt.Name} at {receipt.Center}: {receipt.Amount} ({receipt.AmountInWord})");
