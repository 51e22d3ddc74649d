/*
 * Reads and writes the fee, deposit, ticket, circular, menu and user records of the application
 * through one shared AppEntities context, and sends mail and SMS messages using settings stored in
 * that same database. Most methods run a single query against the context, project the rows into a
 * view model and materialise the list before returning. Provisional receipts go through a set
 * sequence: SaveProvisional creates one and builds the printable receipt,
 * GetProvisionalDetailsForDeposit lists the undeposited ones, SaveProvisionalDeposit stamps them
 * as deposited, and UploadFile then attaches a slip image to a row. _GetCourseFeeDetails totals a
 * course fee with taxes by asking GetTax for one tax rate pair per fee part. Lookups keyed by user
 * ID expect that user to exist and fail with an exception when no row matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Data.Entity.Core.Objects;
using System.Data;
using System.Net.Mail;


namespace Appdata.Model
{


    public class DataRepository
    {
        /// <summary>
        /// Single context created per repository instance and shared by every method, so entities
        /// loaded in one call stay tracked and SaveChanges in any method writes all pending changes
        /// on this instance.
        /// </summary>
        AppEntities _entity = null;
        public DataRepository()
        {
            _entity = new AppEntities();
        }

        
      
       

        public ReportTemplate GetTemplate(int id)
        {
            // Returns null when no template has this id.
            return _entity.ReportTemplates.Where(x => x.TemplateId == id).FirstOrDefault();
        }
        public string GetMessageTemplate(int TemplateId)
        {
            // Unlike GetTemplate, the template must exist here, because Message is read from the
            // result of FirstOrDefault.
            return _entity.ReportTemplates.Where(x=>x.TemplateId==TemplateId).FirstOrDefault().Message;
        }


        /// <summary>
        /// Sends one HTML mail through SMTP using the first EmailSettings row for AppId 17; that
        /// row must exist. The same user name is used as both the From address and the login.
        /// Returns true once Send completes; any SMTP failure is thrown to the caller rather than
        /// turned into false.
        /// </summary>
        public bool SendEmail(string Email, string ExctEmailBcc, ReportTemplate obj)
        {
            var mailSetting = _entity.EmailSettings.Where(x => x.AppId == 17).FirstOrDefault();

            string uname = mailSetting.UserName;
            string pwd = mailSetting.Password;
            string host = mailSetting.Host;

            using MailMessage mail = new MailMessage();
            mail.From = new MailAddress(uname, "no-reply-aakashinstitute");
            mail.To.Add(Email);
            // The Bcc is added only when a non-empty address is given.
            if (!string.IsNullOrEmpty(ExctEmailBcc))
                mail.Bcc.Add(ExctEmailBcc);
            // A fixed default subject is used when no template is passed or the template has no
            // name; the body falls back to a fixed text only when the template itself is null.
            mail.Subject = obj == null || obj.TemplateName == null ? "Fee Reciept - Aakashinstitute" : obj.TemplateName;

            mail.Body = obj !=null? obj.Message : "Please Contact Lorrinex Institute For More Details";
            mail.IsBodyHtml = true;
            using SmtpClient smtp = new SmtpClient(host);
            smtp.Credentials = new System.Net.NetworkCredential { UserName = uname, Password = pwd };
            // Plain SMTP on port 25 with SSL off, so the credentials are sent to the host without
            // TLS.
            smtp.Port = 25;
            smtp.EnableSsl = false;
            smtp.Send(mail);
            return true;
        }

        public void SendMessage(string mobile, string Message)
        {
            // Thin wrapper that only swaps the argument order for SendAsyncSMS, which takes the
            // message first.
            SendAsyncSMS(Message, mobile);
        }

        /// <summary>
        /// Percent-encodes a message one character at a time for use in a URL query: each character
        /// in the table becomes its %XX escape and every other character is copied unchanged. For
        /// example "Fee paid: 50%" becomes "Fee%20paid%3A%2050%25". A null msg throws when Length
        /// is read; an empty one returns an empty string.
        /// </summary>
        public string ReplaceSpecialCharacters(string msg)
        {
            string pEncodedMsg = "";
            string msgchar;
            for (int i = 0; i < msg.Length; i++)
            {
                msgchar = msg.Substring(i, 1);
                switch (msgchar)
                {
                    case " ": msgchar = "%20"; break;
                    case "+": msgchar = "%2B"; break;
                    case "\"": msgchar = "%22"; break;
                    case "#": msgchar = "%23"; break;
                    // The percent sign is itself escaped, so a literal % in the text is not
                    // mistaken for the start of an escape on the receiving side.
                    case "%": msgchar = "%25"; break;
                    case "&": msgchar = "%26"; break;
                    case ",": msgchar = "%2C"; break;
                    case ".": msgchar = "%2E"; break;
                    case "/": msgchar = "%2F"; break;
                    case ":": msgchar = "%3A"; break;
                    case ";": msgchar = "%3B"; break;
                    case "<": msgchar = "%3C"; break;
                    case "=": msgchar = "%3D"; break;
                    case ">": msgchar = "%3E"; break;
                    case "?": msgchar = "%3F"; break;
                    case "¡": msgchar = "%A1"; break;
                    case "£": msgchar = "%A3"; break;
                    case "¥": msgchar = "%A5"; break;
                    case "§": msgchar = "%A7"; break;
                    case "Ä": msgchar = "%C4"; break;
                    case "Å": msgchar = "%C5"; break;
                    case "à": msgchar = "%E0"; break;
                    case "ä": msgchar = "%E4"; break;
                    case "å": msgchar = "%E5"; break;
                    case "Æ": msgchar = "%C6"; break;
                    case "Ç": msgchar = "%C7"; break;
                    case "É": msgchar = "%C9"; break;
                    case "è": msgchar = "%E8"; break;
                    case "é": msgchar = "%E9"; break;
                    case "ì": msgchar = "%EC"; break;
                    case "Ñ": msgchar = "%D1"; break;
                    case "ñ": msgchar = "%F1"; break;
                    case "ò": msgchar = "%F2"; break;
                    case "ö": msgchar = "%F6"; break;
                    case "Ø": msgchar = "%D8"; break;
                    case "Ö": msgchar = "%D6"; break;
                    case "Ü": msgchar = "%DC"; break;
                    case "ù": msgchar = "%F9"; break;
                    case "ü": msgchar = "%FC"; break;
                    case "ß": msgchar = "%DF"; break;
                }
                // Appends to a new string on every pass, so the work grows with the square of the
                // message length.
                pEncodedMsg += (msgchar);
            }
            return pEncodedMsg;
        }


        public SMSSetup GetSMSSettings()
        {
            // Returns the first SMS setup row marked IsDefault; the cast to bool makes a null
            // IsDefault fail the query rather than count as false.
            return _entity.SMSSetups.Where(x => (bool)x.IsDefault).FirstOrDefault();
        }

        /// <summary>
        /// Sends an SMS with a blocking HTTP GET to the default SMS gateway: the message is
        /// percent-encoded, user, password, sender, number and message are appended as query fields
        /// to the configured Url, and the response body is read and discarded. Every failure,
        /// including a missing default setup, is swallowed, so callers get no indication whether
        /// the SMS went out.
        /// </summary>
        public void SendAsyncSMS(string Message, string Mobile)
        {
            Message = ReplaceSpecialCharacters(Message);
            string MainUrl, UID, PWD, SenderID;
            string strPostData = null;
            HttpWebRequest myReq = null;
            HttpWebResponse _response = null;

            StreamReader _streamReader = null;
            try
            {
               
                SMSSetup smsSetup = GetSMSSettings();
                MainUrl = smsSetup.Url;
                UID = smsSetup.UserName;
                PWD = smsSetup.Password;
                SenderID = smsSetup.SenderId;
                // Only the message text is encoded; the credentials, sender id and mobile number
                // are concatenated as given.
                strPostData = "user=" + UID + "&pwd=" + PWD + "&from=" + SenderID + "&to=" + Mobile + "&msg=" + Message;

                // The query fields are appended directly to Url with no separator added, so the
                // stored Url has to end where the first field can begin, for example with a
                // question mark.
                myReq = (HttpWebRequest)HttpWebRequest.Create(MainUrl + strPostData);
                _response = (HttpWebResponse)myReq.GetResponse();
                _streamReader = new StreamReader(_response.GetResponseStream());
                string result = _streamReader.ReadToEnd();
                _streamReader.Close();               
            }
            catch (Exception )
            {
                // Any exception ends the method silently; the finally block still closes the
                // reader.
                return;
            }
            finally
            {
                if (_streamReader != null)
                    _streamReader.Close();
            }
            myReq = null;
            _response = null;
        }

        

        /// <summary>
        /// Returns the RoleID of the user whose UserID and Pwd both match exactly, or 0 when no
        /// user matches, so 0 stands for failed login.
        /// </summary>
        public int Validate(string user, string password)
        {
            int result = 0;
            tbl_UserDetails userDetail = _entity.tbl_UserDetails.Where(x => x.UserID == user && x.Pwd == password).FirstOrDefault();
            if (userDetail != null)
            {
                result = userDetail.RoleID;
                return result;
            }
            else
                return result;

        }


        

        /// <summary>
        /// Saves one provisional fee receipt through the SaveProvisionalDetail stored procedure and
        /// returns a one-item list holding the receipt to print. The stream name is taken from the
        /// course when the course maps to one, the receipt number comes back from the procedure,
        /// and the centre comes from the student record or, when no student ID is given, from the
        /// course code. USID, PSID and CreatedBy must be non-null and CreatedBy must be an existing
        /// user.
        /// </summary>
        public List<FeeReceiptVm> SaveProvisional(string CrsCode, string Name, string MobileNo, string State, string City, string Stream
            , string Email, string PayMode, string PayModeNo, string PayModeDate, string BankName, decimal Amount
            , string PSID, string USID, string CreatedBy, string Address, bool FOC,string RefBookNo, string RefReceiptNo)
        {
            List<FeeReceiptVm> lst = new List<FeeReceiptVm>();
            FeeReceiptVm feeReceiptVm = new FeeReceiptVm();

            StudentDetail studentDetail = new StudentDetail();
            string centerName = string.Empty, PMRNo = string.Empty, RegNo = string.Empty;
            DateTime? PayModeDt = null;
            // Course code is joined to tbl_Stream on Acct_Type = ID; when a match exists, its name
            // replaces the Stream argument passed in.
            var Stream_Column_Value = _entity.tbl_CrsMaster.Where(x => x.CrsCode == CrsCode)
                .Join(_entity.tbl_Stream, cm => cm.Acct_Type, st => st.ID, (cm, st) => new { st.ID, st.Stream }).FirstOrDefault();
                 if (Stream_Column_Value != null)
                 {
                     Stream = Stream_Column_Value.Stream;
                 }

            // Output parameter required by the stored procedure; its value is not read afterwards.
            ObjectParameter _msg = new ObjectParameter("Message", typeof(string));
            if (!string.IsNullOrEmpty(PayModeDate))
                PayModeDt = Convert.ToDateTime(PayModeDate);

            var retval = _entity.SaveProvisionalDetail(CrsCode, Name, MobileNo, State, City, Stream
            , Email, PayMode, PayModeNo, PayModeDt, BankName, Amount, PSID, USID, DateTime.Now, CreatedBy, null, Address, FOC
            , RefBookNo, RefReceiptNo,_msg);


            // The procedure must return at least one row, or FirstOrDefault yields null and
            // reading PmrNo throws.
            PMRNo = retval.FirstOrDefault().PmrNo;


            // When either student ID is given, the student matching USID or PSID supplies
            // registration number and centre; otherwise the centre is the one whose CenterID
            // equals the first three characters of the course code.
            if (!string.IsNullOrEmpty(USID.Trim()) || !string.IsNullOrEmpty(PSID.Trim()))
            {
                studentDetail = _entity.StudentDetails.Where(x => (x.USID == USID) || (x.psEmpId == PSID)).FirstOrDefault();
                RegNo = studentDetail == null ? string.Empty : studentDetail.RegNo;
                centerName = studentDetail == null ? string.Empty : studentDetail.CenterName;
            }
            else
            {
                // CrsCode must be at least three characters long here, or Substring throws.
                var ct = _entity.tbl_CenterDetails.Where(x => x.CenterID == CrsCode.Substring(0, 3)).FirstOrDefault();
                centerName = ct == null ? string.Empty : ct.CenterName;
            }



            feeReceiptVm.status = "success";
            feeReceiptVm.Header = "Lorrinex Educational Services Pvt. Ltd. \n          Provisional Receipt";
            // Empty values are shown as "-" on the receipt.
            feeReceiptVm.PmrNo = string.IsNullOrEmpty(PMRNo) ? "-" : PMRNo;
            feeReceiptVm.RegNo = string.IsNullOrEmpty(RegNo) ? "-" : RegNo;
            feeReceiptVm.Name = string.IsNullOrEmpty(Name) ? "-" : Name;
            feeReceiptVm.Mobile = string.IsNullOrEmpty(MobileNo) ? "-" : MobileNo;
            feeReceiptVm.Center = string.IsNullOrEmpty(centerName) ? "-" : centerName;
            feeReceiptVm.Amount = string.IsNullOrEmpty(Amount.ToString()) ? "-" : Amount.ToString() + "  INR";
            // Rounds the amount to whole rupees for the words line; decimal rounding sends halves
            // to the even number, so 1500.50 gives 1500 and 1501.50 gives 1502. An amount beyond
            // the int range makes int.Parse throw.
            var res = int.Parse(Math.Round(Amount).ToString());
            Util ut = new Util();
            feeReceiptVm.AmountInWord = ut.GetInrWords(res) + " Only. ";
            feeReceiptVm.Date = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            feeReceiptVm.Footer = "Thank You ";

            var user =_entity.tbl_UserDetails.Where(x => x.UserID == CreatedBy).FirstOrDefault();
            // The user who created the receipt must exist; a null email becomes an empty string.
            feeReceiptVm.CreatedByEmail = user.Email == null ? "" : user.Email;

            lst.Add(feeReceiptVm);
            return lst;
        }
        /// <summary>
        /// Sets the deposited date on the first provisional record with this receipt number and
        /// saves at once; the record must exist.
        /// </summary>
        public void UpdateDipositeDate(DateTime dipositedate, string PmrNo)
        {
            var res = _entity.ProvisionalDetails.Where(x => x.PMRNo == PmrNo).FirstOrDefault();
            res.DepositedDate = dipositedate;
            _entity.SaveChanges();
        }

        /// <summary>
        /// Returns a deferred query of active courses (Aflag 1) with this code; it runs against the
        /// context when enumerated.
        /// </summary>
        public IEnumerable<tbl_CrsMaster> GetCourseFeeDetail(string crsCode)
        {
            var result = _entity.tbl_CrsMaster.Where(x => x.CrsCode == crsCode && x.Aflag == 1);
            return result;
        }

        public IEnumerable<tbl_VATCourseDetails> GetVatCourseDetail(string crsCode)
        {
            var res = _entity.tbl_VATCourseDetails.Where(y => y.CrsCode == crsCode);
            return res;
        }

        /// <summary>
        /// Enumerates the whole tax table in memory, so filters applied to the result, as in
        /// GetTax, run on the client.
        /// </summary>
        public IEnumerable<tbl_Stax> GetTaxeDetail()
        {
            var res = _entity.tbl_Stax.AsEnumerable<tbl_Stax>();
            return res;
        }

        /// <summary>
        /// Returns at most ten active courses of the stream for a drop-down; with no ordering,
        /// which ten come back is up to the database. The display text drops the first fourteen
        /// characters of the course name.
        /// </summary>
        public List<ComboBoxViewModel> GetCourseNameByStream(int StreamId, string StreamName)
        {
            return _entity.tbl_CrsMaster.Where(x => x.Stream == StreamId && x.Aflag == 1).Take(10)
            .Select(dt => new ComboBoxViewModel
            {
                Value = dt.CrsCode,
                Text = dt.CourseName.Substring(14)
            }).ToList();
        }

        /// <summary>
        /// Same as GetCourseNameByStream, but also requires the course name to contain the given
        /// text, which becomes a LIKE match in SQL.
        /// </summary>
        public List<ComboBoxViewModel> GetCourseNamesByCourseName(int StreamId, string CourseName)
        {
            return _entity.tbl_CrsMaster.Where(x => x.Stream == StreamId && x.Aflag == 1 && x.CourseName.Contains(CourseName)).Take(10)
            .Select(dt => new ComboBoxViewModel
            {
                Value = dt.CrsCode,
                Text = dt.CourseName.Substring(14)
            }).ToList();
        }
        /// <summary>
        /// Lists the active courses of the user's centre, matched by CrsCode starting with the
        /// user's CenterID; the user must exist. TotCrsFee is always returned as 0.
        /// </summary>
        public List<CrsMasterViewModel> GetAllActiveCourse(string UserID)
        {
            var centerId = _entity.tbl_UserDetails.Where(x => x.UserID == UserID).FirstOrDefault().CenterID;
            var crsMaster=_entity.tbl_CrsMaster.Where(x => x.Aflag == 1 && x.CrsCode.StartsWith(centerId));

            return crsMaster.Select(dt => new CrsMasterViewModel
            {
                CrsCode = dt.CrsCode,
                StreamID = dt.Acct_Type,
                CourseName= dt.CourseName,
                TotCrsFee=0,
                TotalInstNo= dt.TotNoInst
            }).ToList();
        }
    
        /// <summary>
        /// Lists receipts the user created in the date range that are not yet deposited, newest
        /// first. Adding one day to ToDate includes all of the last day; the lower bound is strict,
        /// so a record stamped exactly at FromDate is left out.
        /// </summary>
        public List<DepositViewModel> GetProvisionalDetailsForDeposit(string UserID, DateTime FromDate, DateTime ToDate)
        {
            DateTime toDtPlus1 = ToDate.AddDays(1);

            var res = _entity.ProvisionalDetails.Where(x => x.CreatedBy == UserID && x.CreatedDate > FromDate && x.CreatedDate < toDtPlus1
                && x.DepositedDate == null);
            
            return res.Select(dt => new DepositViewModel
            {
                ID = dt.ID,
                Amount = dt.Amount,
                CreatedDate = dt.CreatedDate,
                Name = dt.Name,
                Mobile = dt.MobileNo,
                PMRNo = dt.PMRNo
            }).ToList().OrderByDescending(x=>x.CreatedDate).ToList();
        }

        public List<StreamViewModel> GetAllStreams()
        {
            return _entity.CourseAcctTypes.Select(s => new StreamViewModel
            {
                ID =s.CrsAcctTypeId,
                Stream=s.CourseAcctTypeName
            }).ToList();
        }
        public List<PayModeTypesViewModel> GetAllPayModeTypes()
        {
            return _entity.tbl_PayModeTypes.Select(s => new PayModeTypesViewModel
            {
                PayModeId = s.PayModeId,
                PayModeType = s.PayModeType
            }).ToList();
        }
        /// <summary>
        /// Computes a course's total fee with taxes: the registration fee, the admission fee and
        /// each instalment whose date is set are added, each with its service tax and DVAT
        /// percentages applied separately and each tax rounded to whole rupees. Returns Status
        /// false with "Fails" when the course is not found, and Status false with the exception
        /// message on any error.
        /// </summary>
        public CrsFeeDetailsViewModel _GetCourseFeeDetails(string crsCode)
        {

            try
            {
                var res = this.GetCourseFeeDetail(crsCode).FirstOrDefault();
                CrsFeeDetailsViewModel objdto = new CrsFeeDetailsViewModel();

              

                objdto.Status = true;
                objdto.Message = "Success";
                objdto.TotalAmt = 0;
                objdto.CrsCode = crsCode;

                if (res != null)
                {
                    objdto.TotalInstNo = res.TotNoInst;
                    objdto.CourseName = res.CourseName;

                    // Each fee part asks GetTax for its own fixed instNo key, 255 for the
                    // registration fee, 254 for admission, then 253 down to 242 for instalments 1
                    // to 12.
                    var vat = GetTax(crsCode, 255, res.StaxID, res.DVATID);


               
                    // Worked example: Regfee 1005 with StaxPer 18 and DvatPer 0 gives 1005 +
                    // round(180.9) + round(0) = 1005 + 181 = 1186. Math.Round on a double rounds
                    // halves to even, so a tax of 12.5 becomes 12.
                    var d = new CrsFeeDetailViewModel
                        {
                            Total = res.Regfee + (Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.Regfee/ 100),0)))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.Regfee / 100),0))
                        };
                    objdto.TotalAmt += d.Total;



                    vat = GetTax(crsCode, 254, res.StaxID, res.DVATID);
                    var r = new CrsFeeDetailViewModel
                        {
                            Total = res.AdmsnFee +  Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.AdmsnFee / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.AdmsnFee / 100),0))
                        };
                    objdto.TotalAmt += r.Total;

                    // An instalment counts only when its date is set; the amount of an undated
                    // instalment is ignored even if non-zero.
                    if (res.InstDt1 != null)
                    {
                        vat = GetTax(crsCode, 253, res.StaxID, res.DVATID);
                        var i1 = new CrsFeeDetailViewModel
                        {
                            Total = res.InstAmt1 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt1 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt1 / 100),0))
                        };
                        objdto.TotalAmt += i1.Total;
                    }
                    if (res.InstDt2 != null)
                    {

                        vat = GetTax(crsCode, 252, res.StaxID, res.DVATID);
                        var i2 = new CrsFeeDetailViewModel
                        {
                            Total = Convert.ToDecimal(res.InstAmt2 +  Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt2 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt2 / 100),0)))
                        };
                        objdto.TotalAmt += i2.Total;
                    }
                    if (res.InstDt3 != null)
                    {
                        vat = GetTax(crsCode, 251, res.StaxID, res.DVATID);
                        var i3 = new CrsFeeDetailViewModel
                        {
                            Total = Convert.ToDecimal(res.InstAmt3 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt3 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt3 / 100),0)))
                        };
                        objdto.TotalAmt += i3.Total;
                    }
                     if (res.InstDt4 != null)
                     {
                         vat = GetTax(crsCode, 250, res.StaxID, res.DVATID);
                         var i4 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt4 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt4 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt4 / 100),0)))
                         };
                         objdto.TotalAmt += i4.Total;
                     }
                     if (res.InstDt5 != null)
                     {
                         vat = GetTax(crsCode, 249, res.StaxID, res.DVATID);
                         var i5 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt5 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt5 / 100),0)) 
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt5 / 100),0)))
                         };
                         objdto.TotalAmt += i5.Total;
                     }
                     if (res.InstDt6 != null)
                     {
                         vat = GetTax(crsCode, 248, res.StaxID, res.DVATID);
                         var i6 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt6 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt6 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt6 / 100),0)))
                         };
                         objdto.TotalAmt += i6.Total;
                     }
                     if (res.InstDt7 != null)
                     {
                         vat = GetTax(crsCode, 247, res.StaxID, res.DVATID);
                         var i7 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt7 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt7 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt7 / 100),0)))
                         };
                         objdto.TotalAmt += i7.Total;
                     }
                     if (res.InstDt8 != null)
                     {
                         vat = GetTax(crsCode, 246, res.StaxID, res.DVATID);
                         var i8 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt8 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt8 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt8 / 100),0)))
                         };
                         objdto.TotalAmt += i8.Total;
                     }
                     if (res.InstDt9 != null)
                     {
                         vat = GetTax(crsCode, 245, res.StaxID, res.DVATID);
                         var i9 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt9 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt9 / 100),0))
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt9 / 100),0)))
                         };
                         objdto.TotalAmt += i9.Total;
                     }
                     if (res.InstDt10 != null)
                     {
                         vat = GetTax(crsCode, 244, res.StaxID, res.DVATID);
                         var i10 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt10 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt10 / 100),0)) 
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt10 / 100),0)))
                         };
                         objdto.TotalAmt += i10.Total;
                     }
                     if (res.InstDt11 != null)
                     {
                         vat = GetTax(crsCode, 243, res.StaxID, res.DVATID);
                         var i11 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt11 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt11 / 100),0)) 
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt11 / 100),0)))
                         };
                         objdto.TotalAmt += i11.Total;
                     }
                     if (res.InstDt12 != null)
                     {
                         vat = GetTax(crsCode, 242, res.StaxID, res.DVATID);
                         var i12 = new CrsFeeDetailViewModel
                         {
                             Total = Convert.ToDecimal(res.InstAmt12 + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.StaxPer * res.InstAmt12 / 100),0)) 
                                + Convert.ToDecimal(Math.Round(Convert.ToDouble(vat.DvatPer * res.InstAmt12 / 100),0)))
                         };
                         objdto.TotalAmt += i12.Total;
                     }
                }
                else { return new CrsFeeDetailsViewModel { Status = false, Message = "Fails" }; }
              
                return objdto;
            }
            catch (Exception ex)
            {
                return new CrsFeeDetailsViewModel { Status = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Returns the service tax and DVAT percentages for one fee part of a course. A per-course
        /// row in tbl_VATCourseDetails with this instNo overrides the course-level tax ids; each id
        /// is then looked up among current tax rows and its TotalServiceTax becomes the percentage.
        /// An id that matches no current row leaves that percentage at 0.
        /// </summary>
        private TaxPerInstallmentViewModel GetTax(string crsCode, int instNo,string staxId,string dvatId)
        {
            try
            {
                // Current rates are filtered in memory because GetTaxeDetail has already switched
                // to enumerable.
                var stax = this.GetTaxeDetail().Where(x => x.IsCurrent == true);
                var vat = this.GetVatCourseDetail(crsCode);
                TaxPerInstallmentViewModel tax = new TaxPerInstallmentViewModel { StaxPer = 0, DvatPer = 0 };
                if (vat != null)
                {
                    var v = vat.Where(y => y.InstNo == instNo).FirstOrDefault();
                    var dVatId = v != null ? v.DVATID : dvatId;
                    var dvat = stax.Where(x => x.STaxID == dVatId).FirstOrDefault();
                    if (dvat != null)
                        tax.DvatPer = Convert.ToDecimal(dvat.TotalServiceTax);
                    var sVatId = v != null ? v.StaxID : staxId;
                    var svat = stax.Where(x => x.STaxID == sVatId).FirstOrDefault();
                    if (svat != null)
                        tax.StaxPer = Convert.ToDecimal(svat.TotalServiceTax);
                }

                return tax;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks a set of receipts as deposited with one date and deposit number. IDs is a
        /// comma-separated list of integers; any empty or non-numeric entry ends the call with
        /// "error" and nothing saved. Only records created by this user are changed, IDs that match
        /// nothing are skipped, and repeated IDs update the same row once. Returns "success" after
        /// saving.
        /// </summary>
        public string SaveProvisionalDeposit(string UserID, string IDs, DateTime DepositedDate, string DepositNo)
        {
            string result = "error";
            List<int> lstIDs = new List<int>();
            try
            {
                foreach (var i in IDs.Split(','))
                    lstIDs.Add(Convert.ToInt32(i));

                // The list of IDs is translated into an IN clause, so the filter runs in the
                // database.
                var res = _entity.ProvisionalDetails.Where(x => lstIDs.Contains(x.ID) && x.CreatedBy == UserID);
                var lst = res.ToList<ProvisionalDetail>();

                foreach (var i in lst)
                {
                    i.DepositedDate = DepositedDate;
                    i.DepositeNo = DepositNo;
                }
                _entity.SaveChanges();
                result = "success";

            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Returns the parsed integer, or null when the text is null, empty or not a valid int.
        /// </summary>
        public static int? TryParseInt32(string text)
        {
            int value;
            if (int.TryParse(text, out value))   // Returns true if parsed successfully
                return value;
            else   // text is string that can't be parsed into an int
                return null;
        }

        /// <summary>
        /// Totals today's receipts created by the user: all of them, those still in hand (no
        /// deposited date) and those deposited. All three totals are left at their defaults when
        /// the user has no receipts today.
        /// </summary>
        public SummaryOfTodayViewModel GetSummaryOfDay(string UserID)
        {
            SummaryOfTodayViewModel result = new SummaryOfTodayViewModel();
            // Formatting the current time as a short date and parsing it back gives today's
            // midnight in the current culture; toDate is the next midnight.
            var today = DateTime.Now.ToShortDateString();
            var fromDate = Convert.ToDateTime(today);
            var toDate = Convert.ToDateTime(today).AddDays(1);

            var q = _entity.ProvisionalDetails.Where(x => x.CreatedDate > fromDate && x.CreatedDate < toDate 
                && x.CreatedBy == UserID);
            
            var r = q.Where(x => x.DepositedDate == null);

            var d = q.Where(x => x.DepositedDate != null);

            // Each sum is taken only after a count shows rows, since summing a nullable amount
            // over no rows yields null and Value would throw.
            if (q.Count() > 0)
            {
                result.ReceiptsAmount = q.Sum(x => x.Amount).Value;
                if (r.Count() > 0)
                    result.InHandAmount = r.Sum(x => x.Amount).Value;

                if (d.Count() > 0)
                    result.DepositedAmount = d.Sum(x => x.Amount).Value;
            }

            return result;
        }

        /// <summary>
        /// Returns all active notifications (status 1) when LastNotificationId is 0; any other
        /// value returns only newer ones through GetAllNotificationsAfterNotificationId.
        /// </summary>
        public List<NotificationViewModel> GetAllNotification(int LastNotificationId)
        {

           if (LastNotificationId != 0)
                return GetAllNotificationsAfterNotificationId(LastNotificationId);
           

            var q = _entity.EvtelioBillingAppNotifications.Where(x => x.NotificationStatus == 1);

            return q.Select(dt => new NotificationViewModel
               {
                   NotificationId = dt.NotificationId,
                   NotificationTitle = dt.NotificationTitle,
                   NotificationBody = dt.NotificationBody,
                   NotificationDate = dt.NotificationDate,
                   NotificationStatus = dt.NotificationStatus
               }

            ).ToList();
        }
        public List<NotificationViewModel> GetAllNotificationsAfterNotificationId(int LastNotificationId)
        {
            // Newer means a strictly greater id, so a caller passes the last id it already has and
            // receives only what follows.
            var q = _entity.EvtelioBillingAppNotifications.Where(x => x.NotificationStatus == 1 && x.NotificationId > LastNotificationId);

            return q.Select(dt => new NotificationViewModel
            {
                NotificationId = dt.NotificationId,
                NotificationTitle = dt.NotificationTitle,
                NotificationBody = dt.NotificationBody,
                NotificationDate = dt.NotificationDate,
                NotificationStatus = dt.NotificationStatus
            }

            ).ToList();
        }
        /// <summary>
        /// Returns circulars from the USP_DisplayCircularDetails_APP procedure for app id 53, the
        /// user's centre and role and the date range, keeping only tickets after TicketId. Dates
        /// are parsed with the current culture and the user must exist.
        /// </summary>
        public List<USP_DisplayCircularDetails_APP_Result> GetCircular(int TicketId, string UserId,string fromDate, string toDate)
       {
           
                int  appId=53;

                DateTime _fromDate = Convert.ToDateTime(fromDate);
                DateTime _toDate = Convert.ToDateTime(toDate);

                var ud = _entity.tbl_UserDetails.Where(x => x.UserID == UserId).FirstOrDefault();
                var rId = ud.RoleID;
                // The procedure result is filtered on TicketId in memory after it returns.
                var res = _entity.USP_DisplayCircularDetails_APP(appId, _fromDate, _toDate, ud.CenterID, rId).Where(x => x.TicketId > TicketId).ToList();
                return res;
          
        }
        /// <summary>
        /// Maps one circular ticket to its view model; a non-empty file location is prefixed with a
        /// fixed server base so the client gets a full address, and an empty one stays empty.
        /// </summary>
        public List<CircularViewmodel> GetCircularByTicketId(long TicketId)
        {
            var res = _entity.GetCircularByTicketId_APP(TicketId).Select(dt => new CircularViewmodel
            {
                TicketId = dt.TicketId,
                Title = dt.Title,
                FileLocation = !string.IsNullOrEmpty(dt.FileLocation)? "http://203.0.113.20:1313" + dt.FileLocation : string.Empty,
                Description=dt.Descriptions,
                CreatedDate = dt.CreatedDate.ToString()
            });

            return res.ToList<CircularViewmodel>();

        }
        /// <summary>
        /// Builds the user's menu: active role-to-menu-set rows for the user's role are joined by
        /// MenuSetName to active menu sets, then by MenuId to active menus, ordered by MenusOrder.
        /// A null order counts as 0 and sorts first; the user must exist.
        /// </summary>
        public List<AppMenusViewModel> GetAppMenus(string UserId)
        {

            var user = _entity.tbl_UserDetails.Where(x => x.UserID == UserId).FirstOrDefault();

            var q = _entity.MenusSetRoles.Where(x => x.RoleID == user.RoleID && x.IsActive == true)
                .Join(_entity.MenusSets.Where(x => x.MenuSetIsActive == true), msr => msr.MenuSetName, ms => ms.MenuSetName, (msr, ms) => new { msr, ms })
                .Join(_entity.Menus.Where(x => x.MenuIsActive == true), t => t.ms.MenuId, m => m.MenuId, (t, m) => new AppMenusViewModel
                {
                    MenuName=m.MenuName,
                    MenuCodeName=m.MenuCodeName,
                    MenuOrder = t.ms.MenusOrder == null ? 0 : (int)t.ms.MenusOrder
                }).OrderBy(x => x.MenuOrder);

            return q.ToList<AppMenusViewModel>();

        }

        /// <summary>
        /// Lists ticket statuses by StatusOrder; a null order counts as 999 so those statuses sort
        /// last.
        /// </summary>
        public List<TicketStatusViewModel> GetAllTicketStatus()
        {
            var res = _entity.Status.Select(s => new TicketStatusViewModel
                {
                    StatusId= s.StatusId,
                    StatusValue=s.StatusValue,
                    StatusOrder = s.StatusOrder == null ? 999 : (int)s.StatusOrder
                });

            return res.OrderBy(x=>x.StatusOrder).ToList();
        }

        /// <summary>
        /// Returns the user's extra centres from UserCenters followed by the user's default centre.
        /// The default centre is appended even if it also appears in UserCenters, so it can be
        /// listed twice.
        /// </summary>
        public List<UserCentersViewModel> GetALLUserCenters(string UserId)
        {
            var user = _entity.tbl_UserDetails.Where(x => x.UserID == UserId);
            var defaultCenter = _entity.tbl_CenterDetails.Where(x => x.CenterID == user.FirstOrDefault().CenterID).Select(dt => new UserCentersViewModel
                {
                    CenterId = dt.CenterID,
                    CenterName = dt.CenterName
                });


            var res = _entity.UserCenters.Where(x => x.UserId == UserId)
                .Join(_entity.tbl_CenterDetails, uc => uc.CenterId, c => c.CenterID, (uc, c) => new UserCentersViewModel
                {
                    CenterId = c.CenterID,
                    CenterName = c.CenterName
                });

            return res.ToList().Concat(defaultCenter.ToList()).ToList();


        }

        

        /// <summary>
        /// Runs USP_TicketDisplay with the filters and the user's role, then maps each row to
        /// TicketsList. Dates are parsed with the current culture and the user must exist.
        /// </summary>
        public List<TicketsList> GetTicketList(string appId, string fromDate, string toDate, int status, string centerId, string userId)
        {
           var rId= _entity.tbl_UserDetails.Where(x => x.UserID == userId).FirstOrDefault().RoleID;

            return _entity.USP_TicketDisplay(appId, Convert.ToDateTime(fromDate), Convert.ToDateTime(toDate), status, centerId, userId,rId)
                .Select(t => new TicketsList
                    {
                        AppName = t.AppName, Approver = t.Approver, CenterId = t.CenterId, CenterName = t.CenterName,
                        Color = t.Color, CommentCount = t.commentCount, CreatedBy = t.CreatedBy, CreatedDate = t.CreatedDate,
                        FileLocation = t.FileLocation, StatusId = t.StatusId, StatusValue = t.StatusValue, TicketId=t.TicketId,
                        Title = t.Title
                    }).ToList();

        }

        /// <summary>
        /// Returns every app in AppDetails; the user id plays no part in the query.
        /// </summary>
        public List<TickectAppDetails> GetTicketAppDetails(string UserId)
        {
            var app = _entity.AppDetails
                .Select(ad => new TickectAppDetails
                    {
                        AppId = ad.AppId,
                        AppName = ad.AppName
                    }).ToList<TickectAppDetails>();

            return app;
        }

        /// <summary>
        /// Finds students by one field chosen with SearchType (usid, psid, regno, mobile, email or
        /// pmrno, any case). Student searches keep only LRTStatus 0, 1 or 3 and trim the search
        /// text; a null or empty SearchType, or any other value, returns an empty list.
        /// </summary>
        public List<StudentSummary> GetStudentBySearch(string SearchText, string SearchType)
        {
            List<StudentSummary> lstStudents = new List<StudentSummary>();
            var lrtStatus = new int[] { 0, 1, 3 };

            if (!string.IsNullOrEmpty(SearchType))
            {
                List<StudentDetail> result = new List<StudentDetail>();

                if (SearchType.ToLower() == "usid")
                {
                    result = _entity.StudentDetails.Where(x => x.USID == SearchText.Trim() &&
                    lrtStatus.Contains(x.LRTStatus)).ToList();
                }
                else if (SearchType.ToLower() == "psid")
                {
                    result = _entity.StudentDetails.Where(x => x.psEmpId == SearchText.Trim() &&
                   lrtStatus.Contains(x.LRTStatus)).ToList();
                }
                else if (SearchType.ToLower() == "regno")
                {
                    result = _entity.StudentDetails.Where(x => x.RegNo == SearchText.Trim() &&
                   lrtStatus.Contains(x.LRTStatus)).ToList();
                }
                else if (SearchType.ToLower() == "mobile")
                {
                    result = _entity.StudentDetails.Where(x => x.MobileNo == SearchText.Trim() &&
                   lrtStatus.Contains(x.LRTStatus)).ToList();
                }
                else if (SearchType.ToLower() == "email")
                {
                    result = _entity.StudentDetails.Where(x => x.Email == SearchText.Trim() &&
                   lrtStatus.Contains(x.LRTStatus)).ToList();
                }
                else if (SearchType.ToLower() == "pmrno")
                {
                    // A receipt-number search reads provisional receipts instead of students and
                    // matches the text untrimmed, with no LRTStatus filter.
                    var res =_entity.ProvisionalDetails.Where(x => x.PMRNo == SearchText);
                   // Switching to in-memory enumeration before building StudentDetail objects is
                   // needed because LINQ to Entities does not allow constructing a mapped entity
                   // type inside a query. Fields not copied, such as RegNo and CourseName, end up
                   // shown as "-".
                   var r= res.AsEnumerable().Select(dt => new StudentDetail{
                           StudentName = dt.Name,
                           USID = dt.USID,
                           psEmpId = dt.PSID,
                           MobileNo = dt.MobileNo,
                           Email=dt.Email
                           });
                   result = r.ToList<StudentDetail>();
                }


                // Empty text fields become "-" so the client never gets nulls; numeric and date
                // fields are turned into strings.
                lstStudents = result.Select(sd => new StudentSummary()
                {
                    StudentName = sd.StudentName == null ? "-" : sd.StudentName,
                    RegNo = sd.RegNo == null ? "-" : sd.RegNo,
                    RegDate = sd.RegDate.ToString(),
                    USID = string.IsNullOrEmpty(sd.USID) ? "-" : sd.USID,
                    PSID = string.IsNullOrEmpty(sd.psEmpId) ? "-" : sd.psEmpId,
                    CourseName = string.IsNullOrEmpty(sd.CourseName) ? "-" : sd.CourseName,
                    City = string.IsNullOrEmpty(sd.City) ? "-" : sd.City,
                    State = string.IsNullOrEmpty(sd.State) ? "-" : sd.State,
                    Address = string.IsNullOrEmpty(sd.Address) ? "-" : sd.Address,
                    Mobile = string.IsNullOrEmpty(sd.MobileNo) ? "-" : sd.MobileNo,
                    Email = string.IsNullOrEmpty(sd.Email) ? "-" : sd.Email,
                    RecievableFeesWithStax = sd.RecievableFeeWithStax.ToString(),
                    TotalFeeWStax = sd.TotalFeeWStax.ToString(),
                    LRTStaus = sd.LRTStatus.ToString()

                }).ToList();
            }
           
            return lstStudents;
        }

        /// <summary>
        /// Search options for one screen, sorted by name; Value and Text both carry SoName.
        /// </summary>
        public List<ComboBoxViewModel> GetSearchOption(string SoFor)
        {
            var res=_entity.SearchOptions.Where(x => x.SoFor == SoFor)
                .Select(dt => new ComboBoxViewModel
                {
                    Value = dt.SoName,
                    Text = dt.SoName
                }).OrderBy(x=>x.Text);


            return res.ToList<ComboBoxViewModel>();
        }


        /// <summary>
        /// Returns the user's details with extra centre ids joined into one comma-separated string,
        /// for example "A01,B02"; the user must exist.
        /// </summary>
        public UserDetailsVm GetUserDetails(string UserId)
        {
            var user = _entity.tbl_UserDetails.Where(x => x.UserID == UserId).FirstOrDefault();
            var strCenter = string.Join(",", _entity.UserCenters.Where(x => x.UserId == UserId).Select(dt => dt.CenterId)
                .ToArray());

            return new UserDetailsVm { 
                CentersIds = strCenter,
                DefCenterId = user.CenterID,
                Name = user.Name,
                RoleID = user.RoleID,
                UserID = user.UserID,
                UserName = user.UserName
            };

        }

        /// <summary>
        /// Returns a list with only the update that has the highest ID, or an empty list when there
        /// are none; null fields become empty strings.
        /// </summary>
        public List<AppUpdatesVm> GetAppUpdates()
        {
            var _val = _entity.AppUpdates.OrderByDescending(x => x.ID).Take(1).ToList();
            return _val.Select(ap => new AppUpdatesVm
            {
                AppName = ap.AppName==null?"":ap.AppName,
                AppPath = ap.AppPath == null ? "" : ap.AppPath,
                AppDate = ap.AppDate == null ? "" : ap.AppDate.ToString(),
                AppVersion = ap.AppVersion == null ? "" : ap.AppVersion
            }).ToList();
        }
        /// <summary>
        /// Lists receipts the user created in the date range, newest first. Type "deposited" keeps
        /// deposited ones, "inhand" keeps undeposited ones, and any other value keeps all; Type
        /// must not be null. The date bounds behave as in GetProvisionalDetailsForDeposit.
        /// </summary>
        public List<DepositViewModel> GetAllProvisional(string UserID, string Type, DateTime FromDate, DateTime ToDate)
        {
            DateTime toDtPlus1 = ToDate.AddDays(1);
            var q = _entity.ProvisionalDetails.Where(x => x.CreatedBy == UserID && x.CreatedDate > FromDate && x.CreatedDate < toDtPlus1);

            if (Type.ToLower().Equals("deposited"))
            {
                q = q.Where(x => x.DepositedDate != null);
            }
            else if (Type.ToLower().Equals("inhand"))
            {
                q = q.Where(x => x.DepositedDate == null);
            }

            return q.Select(dt => new DepositViewModel
                    {
                        ID = dt.ID,
                        Amount = dt.Amount,
                        CreatedDate = dt.CreatedDate,
                        Name = dt.Name,
                        Mobile = dt.MobileNo,
                        PMRNo = dt.PMRNo,
                        RegNo=""
                    }).ToList().OrderByDescending(x=>x.CreatedDate).ToList();
        }

        /// <summary>
        /// Maps the rows of the GetDepositeEval procedure to strings; missing values become "",
        /// "-", "0" or "00" depending on the field.
        /// </summary>
        public List<DepositEvalViewModel> GetDepositeEval(string UserID, DateTime FromDate, DateTime ToDate)
        {

            var result = _entity.GetDepositeEval(FromDate, ToDate, UserID).Select(de => new DepositEvalViewModel
            {
                ID=de.ID == null ? "" : de.ID.ToString(),
                DepositNo=de.DepositeNo,
                DepositedDate=de.DepositedDate == null ? "-" : de.DepositedDate.ToString(),
                NoOfReceipts=de.NoOfReceipts == null ? "0" : de.NoOfReceipts.ToString(),
                AttachmentName=string.IsNullOrEmpty(de.AttachmentName) ? "-" : de.AttachmentName,
                TotalAmount=de.Total == null ? "00" : de.Total.ToString(),
                CreatedBy=de.CreatedBy
            }).ToList();

            return result;
        }

        /// <summary>
        /// Reads the whole upload stream into memory and stores it Base64-encoded through
        /// UploadDepositedAttachment, so the result is that method's status text.
        /// </summary>
        public string UploadFile(string ID, string UserID, string FileName, Stream file)
        {
            MemoryStream content = new MemoryStream();
            file.CopyTo(content);
            return UploadDepositedAttachment(ID, UserID, Convert.ToBase64String(content.ToArray()));
        }






        /// <summary>
        /// Returns "success" when the attachment is saved, or the exception message when it fails,
        /// for example when the record is not found.
        /// </summary>
        public string UploadDepositedAttachment(string ID, string UserID, string sFileData)
        {
            string result = "error";
            try
            {
                this.SaveDepositedAttachmentInfoInDB(ID, UserID, sFileData);
                result = "success";
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Stores the Base64 slip on the provisional record with this ID created by this user and
        /// names it from the deposit number and current time. The ID must parse as an int and the
        /// record must exist, or an exception reaches the caller.
        /// </summary>
        private void SaveDepositedAttachmentInfoInDB(string id, string UserID, string sFileData)
        {
            DateTime dtNow = DateTime.Now;
            int ID = Convert.ToInt32(id);
            string fileloc = string.Empty;
            var res = _entity.ProvisionalDetails.Where(x => x.ID == ID && x.CreatedBy == UserID).FirstOrDefault();
            // Time parts are not zero-padded: deposit number 42 at 9:05:07 on 3 March 2024 gives
            // "DepNo_42_03-03-2024_9-5-7.jpg".
            fileloc = "DepNo_" + res.DepositeNo + "_" + dtNow.ToString("dd-MM-yyyy") + "_" + dtNow.Hour 
                + "-" + dtNow.Minute + "-" + dtNow.Second+".jpg";
            res.AttachmentName = fileloc;
            res.DepositSlipBase64 = sFileData;
            _entity.SaveChanges();
        }

        


        /// <summary>
        /// Returns the stored Base64 slip for the user's record; a record that does not exist, is
        /// not the user's, or has no slip gives null from the query, and reading it throws.
        /// </summary>
        public string GetDepositedAttachment(string id, string UserID, string FileName)
        {
            int ID = Convert.ToInt32(id);
            var file = _entity.ProvisionalDetails.Where(x => x.ID == ID && x.CreatedBy == UserID && x.DepositSlipBase64 != null).FirstOrDefault();
            return file.DepositSlipBase64;

        }


    }
}
