/*
 * Holds one balance row read by EvalAccessDAL: an account's names and level, its direction text,
 * two yearly totals, twelve pairs of monthly amounts, and opening and closing balances. It
 * consists only of plain get/set properties over private fields, with no validation or computed
 * values.
 */
using System;
using Model;
using System.Data.OleDb;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAL
{
    public class EvalAccessEntry
    {
        /// <summary>
        /// Kmname, Bzkmname and Parentname are filled from 科目名称, 标准科目名称 and 一级科目名称.
        /// </summary>
        private String kmname;
        private String bzkmname;
        private String parentname;
        /// <summary>
        /// getQcyeAndQmye compares this text with "借", "贷" and the requested direction, and it
        /// decides the sign of every balance built from the entry.
        /// </summary>
        private String fx;
        /// <summary>
        /// Parsed with int.Parse from 级次, so reading fails unless that column holds an integer.
        /// </summary>
        private int kmjc;
        /// <summary>
        /// Filled from the J0S and D0S aliases of 累计借方 and 累计贷方; getQcyeAndQmye never reads these
        /// two totals.
        /// </summary>
        private double ljjffse;
        private double ljdffse;
        /// <summary>
        /// Jn and Dn are month n's two amounts, read from JnS and DnS. getQcyeAndQmye adds one and
        /// subtracts the other depending on direction.
        /// </summary>
        private double j1;
        private double d1;
        private double j2;
        private double d2;
        private double j3;
        private double d3;
        private double j4;
        private double d4;
        private double j5;
        private double d5;
        private double j6;
        private double d6;
        private double j7;
        private double d7;
        private double j8;
        private double d8;
        private double j9;
        private double d9;
        private double j10;
        private double d10;
        private double j11;
        private double d11;
        private double j12;
        private double d12;
        /// <summary>
        /// Qcye and Qmye come from QC and QM, already sign-adjusted by the query. getQcyeAndQmye
        /// starts from Qcye and never reads Qmye.
        /// </summary>
        private double qcye;
        private double qmye;

        public String Kmname
        {
            get { return kmname; }
            set { kmname = value; }
        }

        public String Fx
        {
            get { return fx; }
            set { fx = value; }
        }

        public String Parentname
        {
            get { return parentname; }
            set { parentname = value; }
        }
        public int Kmjc
        {
            get { return kmjc; }
            set { kmjc = value; }
        }
        public double Ljjffse
        {
            get { return ljjffse; }
            set { ljjffse = value; }
        }
        public double Ljdffse
        {
            get { return ljdffse; }
            set { ljdffse = value; }
        }
        public double J1
        {
            get { return j1; }
            set { j1 = value; }
        }
        public double D1
        {
            get { return d1; }
            set { d1 = value; }
        }
        public double J2
        {
            get { return j2; }
            set { j2 = value; }
        }
        public double D2
        {
            get { return d2; }
            set { d2 = value; }
        }
        public double J3
        {
            get { return j3; }
            set { j3 = value; }
        }
        public double D3
        {
            get { return d3; }
            set { d3 = value; }
        }
        public double J4
        {
            get { return j4; }
            set { j4 = value; }
        }
        public double D4
        {
            get { return d4; }
            set { d4 = value; }
        }
        public double J5
        {
            get { return j5; }
            set { j5 = value; }
        }
        public double D5
        {
            get { return d5; }
            set { d5 = value; }
        }
        public double J6
        {
            get { return j6; }
            set { j6 = value; }
        }
        public double D6
        {
            get { return d6; }
            set { d6 = value; }
        }
        public double J7
        {
            get { return j7; }
            set { j7 = value; }
        }
        public double D7
        {
            get { return d7; }
            set { d7 = value; }
        }
        public double J8
        {
            get { return j8; }
            set { j8 = value; }
        }
        public double D8
        {
            get { return d8; }
            set { d8 = value; }
        }
        public double J9
        {
            get { return j9; }
            set { j9 = value; }
        }
        public double D9
        {
            get { return d9; }
            set { d9 = value; }
        }
        public double J10
        {
            get { return j10; }
            set { j10 = value; }
        }
        public double D10
        {
            get { return d10; }
            set { d10 = value; }
        }
        public double J11
        {
            get { return j11; }
            set { j11 = value; }
        }
        public double D11
        {
            get { return d11; }
            set { d11 = value; }
        }
        public double J12
        {
            get { return j12; }
            set { j12 = value; }
        }
        public double D12
        {
            get { return d12; }
            set { d12 = value; }
        }
        public double Qcye
        {
            get { return qcye; }
            set { qcye = value; }
        }
        public double Qmye
        {
            get { return qmye; }
            set { qmye = value; }
        }

        public String Bzkmname
        {
            get { return bzkmname; }
            set { bzkmname = value; }
        }
    }
}
