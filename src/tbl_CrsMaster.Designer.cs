namespace Appdata
{
    using System;
    
    public class tbl_CrsMaster
    {
        #region Primitive Properties
    
        /// <summary>
        /// Gets or sets the course code
        /// </summary>
        public string CrsCode
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the course name
        /// </summary>
        public string CourseName
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the total course fee
        /// </summary>
        public decimal TotCrsFee
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the total no. of installments
        /// </summary>
        public byte TotNoInst
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the registration fee
        /// </summary>
        public decimal Regfee
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the admission fee
        /// </summary>
        public decimal AdmsnFee
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the start date of the course
        /// </summary>
        public System.DateTime StartDt
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the end date of the course
        /// </summary>
        public System.DateTime EndDt
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 1st installment
        /// </summary>
        public decimal InstAmt1
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 1st installment
        /// </summary>
        public Nullable<System.DateTime> InstDt1
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 2nd installment
        /// </summary>
        public Nullable<decimal> InstAmt2
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 2nd installment
        /// </summary>
        public Nullable<System.DateTime> InstDt2
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 3rd installment
        /// </summary>
        public Nullable<decimal> InstAmt3
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 3rd installment
        /// </summary>
        public Nullable<System.DateTime> InstDt3
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 4th installment
        /// </summary>
        public Nullable<decimal> InstAmt4
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 4th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt4
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 5th installment
        /// </summary>
        public Nullable<decimal> InstAmt5
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 5th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt5
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 6th installment
        /// </summary>
        public Nullable<decimal> InstAmt6
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 6th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt6
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 7th installment
        /// </summary>
        public Nullable<decimal> InstAmt7
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 7th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt7
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 8th installment
        /// </summary>
        public Nullable<decimal> InstAmt8
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 8th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt8
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 9th installment
        /// </summary>
        public Nullable<decimal> InstAmt9
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 9th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt9
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 10th installment
        /// </summary>
        public Nullable<decimal> InstAmt10
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 10th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt10
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 11th installment
        /// </summary>
        public Nullable<decimal> InstAmt11
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 11th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt11
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the amount of 12th installment
        /// </summary>
        public Nullable<decimal> InstAmt12
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the due date for 12th installment
        /// </summary>
        public Nullable<System.DateTime> InstDt12
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the Tax Identification Number (TIN) (S Tax registrtaion number)
        /// </summary>
        public string StaxID
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the account type
        /// </summary>
        public byte Acct_Type
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the type of the course fee applied
        /// </summary>
        public byte CrsFeeTypeID
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the course head type id
        /// </summary>
        public byte CrsHeadTypeID
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the concerned year of the course
        /// </summary>
        public string ConcYear
        {
            get;
            set;
        }
    
        public byte Aflag
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the value specifying whether the course is active
        /// </summary>
        public Nullable<bool> Status
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the value which specifies whether the service tax is applied on course fee
        /// </summary>
        public Nullable<bool> StaxApplicable
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the value which specifies whether center exists
        /// </summary>
        public Nullable<bool> IsCenterExists
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the value which specifies whether the roll no. has to be generated or not
        /// </summary>
        public Nullable<bool> IsGenerateRollNo
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the month during which course is conducted
        /// </summary>
        public string BatchMonth
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the prospectus code for the course
        /// </summary>
        public string ProspCode
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the type of the course
        /// </summary>
        public string BatchType
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the id of the user created the course
        /// </summary>
        public string CreatedBy
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the created date of the course
        /// </summary>
        public Nullable<System.DateTime> CreatedDate
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the comision percentage
        /// </summary>
        public Nullable<decimal> CommPer
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the category of the course
        /// </summary>
        public string CrsCategory
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the year of the course category
        /// </summary>
        public string CrsCategoryYear
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the id for the dVAT attribute
        /// </summary>
        public string DVATID
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the stream of the course
        /// </summary>
        public Nullable<byte> Stream
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the course session
        /// </summary>
        public string crsSession
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the actual starting date of the course
        /// </summary>
        public Nullable<System.DateTime> ActualCrsStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the actual ending date of the course
        /// </summary>
        public Nullable<System.DateTime> ActualCrsEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the course type id
        /// </summary>
        public Nullable<int> CrsTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the class id of the course
        /// </summary>
        public string ClassID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the subject id of the course
        /// </summary>
        public Nullable<int> SubjectID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the course duration
        /// </summary>
        public Nullable<int> CrsDuration
        {
            get;
            set;
        }

        #endregion
    }
}
