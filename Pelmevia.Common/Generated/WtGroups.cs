using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table groups.</summary>
    public class WtGroups : WtDbRecord<WtGroups>
    {
        /// <summary>
        /// The list is built from literal pieces joined with +, so every piece but the last ends in
        /// a comma. A missing comma fuses names across lines, for example "grp_start5" and
        /// "grp_start6" into "grp_start5grp_start6". Adding a column means extending this text and
        /// adding a property whose string matches it exactly.
        /// </summary>
        public WtGroups() : base("groups",
            "grp_id,grp_name,record_status,grp_start1,grp_start2,grp_start3,grp_start4,grp_start5," +
            "grp_start6,grp_start7,grp_end1,grp_end2,grp_end3,grp_end4,grp_end5,grp_end6,grp_end7," +
            "grp_reg1,grp_reg2,grp_reg3,grp_reg4,grp_reg5,grp_reg6,grp_reg7,grp_ovt1,grp_ovt2,grp_ovt3," +
            "grp_ovt4,grp_ovt5,grp_ovt6,grp_ovt7,grp_ov21,grp_ov22,grp_ov23,grp_ov24,grp_ov25,grp_ov26," +
            "grp_ov27,grp_ml_in1,grp_ml_in2,grp_ml_in3,grp_ml_in4,grp_ml_in5,grp_ml_in6,grp_ml_in7," +
            "grp_ovt_day_or_wk,grp_exp_sch_or_act,grp_wkly_ovt_hrs,grp_wkly_ov2_hrs," +
            "grp_regular_payroll_code_id,grp_ot_payroll_code_id,grp_ot2_payroll_code_id," +
            "grp_in_out_only,grp_report_tardy,grp_ot_california,grp_in_grace,grp_in_penalty," +
            "grp_in_round_to,grp_in_round_after,grp_in_round_sched,grp_early_in,grp_in_buffer," +
            "grp_prelim,grp_out_grace,grp_out_penalty,grp_out_round_to,grp_out_round_after," +
            "grp_out_round_sched,grp_late_out,grp_out_buffer,grp_conclude,grp_brk1,grp_brk1_type," +
            "grp_brk1_dur,grp_brk1_auto,grp_brk1_req,grp_brk1_daily,grp_brk2,grp_brk2_type,grp_brk2_dur," +
            "grp_brk2_auto,grp_brk2_req,grp_brk2_daily,grp_meal1,grp_meal1_type,grp_meal1_dur," +
            "grp_meal1_auto,grp_meal1_req,grp_meal1_daily,grp_meal2,grp_meal2_type,grp_meal2_dur," +
            "grp_meal2_auto,grp_meal2_req,grp_meal2_daily,grp_brk_round_to,grp_brk_round_after," +
            "grp_meal_round_to,grp_meal_round_after") { }

        /// <summary>
        /// GrpId is decimal, matching WtEmployee.GroupId, so an employee's group is found by
        /// comparing the two without conversion; the other ids and codes in this class are int.
        /// </summary>
        public decimal GrpId { get { return (decimal)Get("grp_id"); } set { Set("grp_id", value); } }
        public string GrpName { get { return (string)Get("grp_name"); } set { Set("grp_name", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
        /// <summary>
        /// The forty-two DateTime properties from here to GrpMlIn7 are separate members, not
        /// arrays, so code that walks a set by index must map 1 to GrpStart1 through 7 to GrpStart7
        /// itself, and likewise for the other sets. Each getter unboxes, so a null column throws
        /// instead of giving DateTime.MinValue.
        /// </summary>
        public DateTime GrpStart1 { get { return (DateTime)Get("grp_start1"); } set { Set("grp_start1", value); } }
        public DateTime GrpStart2 { get { return (DateTime)Get("grp_start2"); } set { Set("grp_start2", value); } }
        public DateTime GrpStart3 { get { return (DateTime)Get("grp_start3"); } set { Set("grp_start3", value); } }
        public DateTime GrpStart4 { get { return (DateTime)Get("grp_start4"); } set { Set("grp_start4", value); } }
        public DateTime GrpStart5 { get { return (DateTime)Get("grp_start5"); } set { Set("grp_start5", value); } }
        public DateTime GrpStart6 { get { return (DateTime)Get("grp_start6"); } set { Set("grp_start6", value); } }
        public DateTime GrpStart7 { get { return (DateTime)Get("grp_start7"); } set { Set("grp_start7", value); } }
        /// <summary>
        /// GrpEnd1 to GrpEnd7 use the same numbering as the start set, so index N gives GrpStartN
        /// and GrpEndN; nothing here checks that an end falls after its start.
        /// </summary>
        public DateTime GrpEnd1 { get { return (DateTime)Get("grp_end1"); } set { Set("grp_end1", value); } }
        public DateTime GrpEnd2 { get { return (DateTime)Get("grp_end2"); } set { Set("grp_end2", value); } }
        public DateTime GrpEnd3 { get { return (DateTime)Get("grp_end3"); } set { Set("grp_end3", value); } }
        public DateTime GrpEnd4 { get { return (DateTime)Get("grp_end4"); } set { Set("grp_end4", value); } }
        public DateTime GrpEnd5 { get { return (DateTime)Get("grp_end5"); } set { Set("grp_end5", value); } }
        public DateTime GrpEnd6 { get { return (DateTime)Get("grp_end6"); } set { Set("grp_end6", value); } }
        public DateTime GrpEnd7 { get { return (DateTime)Get("grp_end7"); } set { Set("grp_end7", value); } }
        /// <summary>
        /// GrpReg1 to GrpReg7 and the ovt and ov2 sets are DateTime values like the start and end
        /// sets, so any arithmetic on them works through DateTime or TimeSpan rather than plain
        /// numbers.
        /// </summary>
        public DateTime GrpReg1 { get { return (DateTime)Get("grp_reg1"); } set { Set("grp_reg1", value); } }
        public DateTime GrpReg2 { get { return (DateTime)Get("grp_reg2"); } set { Set("grp_reg2", value); } }
        public DateTime GrpReg3 { get { return (DateTime)Get("grp_reg3"); } set { Set("grp_reg3", value); } }
        public DateTime GrpReg4 { get { return (DateTime)Get("grp_reg4"); } set { Set("grp_reg4", value); } }
        public DateTime GrpReg5 { get { return (DateTime)Get("grp_reg5"); } set { Set("grp_reg5", value); } }
        public DateTime GrpReg6 { get { return (DateTime)Get("grp_reg6"); } set { Set("grp_reg6", value); } }
        public DateTime GrpReg7 { get { return (DateTime)Get("grp_reg7"); } set { Set("grp_reg7", value); } }
        public DateTime GrpOvt1 { get { return (DateTime)Get("grp_ovt1"); } set { Set("grp_ovt1", value); } }
        public DateTime GrpOvt2 { get { return (DateTime)Get("grp_ovt2"); } set { Set("grp_ovt2", value); } }
        public DateTime GrpOvt3 { get { return (DateTime)Get("grp_ovt3"); } set { Set("grp_ovt3", value); } }
        public DateTime GrpOvt4 { get { return (DateTime)Get("grp_ovt4"); } set { Set("grp_ovt4", value); } }
        public DateTime GrpOvt5 { get { return (DateTime)Get("grp_ovt5"); } set { Set("grp_ovt5", value); } }
        public DateTime GrpOvt6 { get { return (DateTime)Get("grp_ovt6"); } set { Set("grp_ovt6", value); } }
        public DateTime GrpOvt7 { get { return (DateTime)Get("grp_ovt7"); } set { Set("grp_ovt7", value); } }
        /// <summary>
        /// The ov2 set is spelled grp_ov21 to grp_ov27: the 2 belongs to the set name and the last
        /// digit is the index, so grp_ov21 is index 1 of ov2, not twenty-one.
        /// </summary>
        public DateTime GrpOv21 { get { return (DateTime)Get("grp_ov21"); } set { Set("grp_ov21", value); } }
        public DateTime GrpOv22 { get { return (DateTime)Get("grp_ov22"); } set { Set("grp_ov22", value); } }
        public DateTime GrpOv23 { get { return (DateTime)Get("grp_ov23"); } set { Set("grp_ov23", value); } }
        public DateTime GrpOv24 { get { return (DateTime)Get("grp_ov24"); } set { Set("grp_ov24", value); } }
        public DateTime GrpOv25 { get { return (DateTime)Get("grp_ov25"); } set { Set("grp_ov25", value); } }
        public DateTime GrpOv26 { get { return (DateTime)Get("grp_ov26"); } set { Set("grp_ov26", value); } }
        public DateTime GrpOv27 { get { return (DateTime)Get("grp_ov27"); } set { Set("grp_ov27", value); } }
        /// <summary>
        /// The ml_in columns carry an underscore before in that the property names drop, so
        /// GrpMlIn3 reads "grp_ml_in3"; a search by property name will not find the column text.
        /// </summary>
        public DateTime GrpMlIn1 { get { return (DateTime)Get("grp_ml_in1"); } set { Set("grp_ml_in1", value); } }
        public DateTime GrpMlIn2 { get { return (DateTime)Get("grp_ml_in2"); } set { Set("grp_ml_in2", value); } }
        public DateTime GrpMlIn3 { get { return (DateTime)Get("grp_ml_in3"); } set { Set("grp_ml_in3", value); } }
        public DateTime GrpMlIn4 { get { return (DateTime)Get("grp_ml_in4"); } set { Set("grp_ml_in4", value); } }
        public DateTime GrpMlIn5 { get { return (DateTime)Get("grp_ml_in5"); } set { Set("grp_ml_in5", value); } }
        public DateTime GrpMlIn6 { get { return (DateTime)Get("grp_ml_in6"); } set { Set("grp_ml_in6", value); } }
        public DateTime GrpMlIn7 { get { return (DateTime)Get("grp_ml_in7"); } set { Set("grp_ml_in7", value); } }
        /// <summary>
        /// From here on every setting is an int; each getter unboxes, so a null column or a value
        /// stored as a wider numeric type throws instead of converting.
        /// </summary>
        public int GrpOvtDayOrWk { get { return (int)Get("grp_ovt_day_or_wk"); } set { Set("grp_ovt_day_or_wk", value); } }
        public int GrpExpSchOrAct { get { return (int)Get("grp_exp_sch_or_act"); } set { Set("grp_exp_sch_or_act", value); } }
        /// <summary>
        /// The weekly hour limits are whole numbers, so a fractional limit cannot be carried by
        /// these two properties.
        /// </summary>
        public int GrpWklyOvtHrs { get { return (int)Get("grp_wkly_ovt_hrs"); } set { Set("grp_wkly_ovt_hrs", value); } }
        public int GrpWklyOv2Hrs { get { return (int)Get("grp_wkly_ov2_hrs"); } set { Set("grp_wkly_ov2_hrs", value); } }
        /// <summary>
        /// The three payroll code ids are ints tied to the regular, ot and ot2 settings by name
        /// only; nothing in this class links them to another record type.
        /// </summary>
        public int GrpRegularPayrollCodeId { get { return (int)Get("grp_regular_payroll_code_id"); } set { Set("grp_regular_payroll_code_id", value); } }
        public int GrpOtPayrollCodeId { get { return (int)Get("grp_ot_payroll_code_id"); } set { Set("grp_ot_payroll_code_id", value); } }
        public int GrpOt2PayrollCodeId { get { return (int)Get("grp_ot2_payroll_code_id"); } set { Set("grp_ot2_payroll_code_id", value); } }
        public int GrpInOutOnly { get { return (int)Get("grp_in_out_only"); } set { Set("grp_in_out_only", value); } }
        public int GrpReportTardy { get { return (int)Get("grp_report_tardy"); } set { Set("grp_report_tardy", value); } }
        public int GrpOtCalifornia { get { return (int)Get("grp_ot_california"); } set { Set("grp_ot_california", value); } }
        /// <summary>
        /// The in and out settings mirror each other by name: in_grace, in_penalty, in_round_to,
        /// in_round_after and in_round_sched each have an out counterpart with the same suffix,
        /// early_in pairs with late_out, in_buffer with out_buffer, and prelim with conclude.
        /// </summary>
        public int GrpInGrace { get { return (int)Get("grp_in_grace"); } set { Set("grp_in_grace", value); } }
        public int GrpInPenalty { get { return (int)Get("grp_in_penalty"); } set { Set("grp_in_penalty", value); } }
        public int GrpInRoundTo { get { return (int)Get("grp_in_round_to"); } set { Set("grp_in_round_to", value); } }
        public int GrpInRoundAfter { get { return (int)Get("grp_in_round_after"); } set { Set("grp_in_round_after", value); } }
        public int GrpInRoundSched { get { return (int)Get("grp_in_round_sched"); } set { Set("grp_in_round_sched", value); } }
        public int GrpEarlyIn { get { return (int)Get("grp_early_in"); } set { Set("grp_early_in", value); } }
        public int GrpInBuffer { get { return (int)Get("grp_in_buffer"); } set { Set("grp_in_buffer", value); } }
        public int GrpPrelim { get { return (int)Get("grp_prelim"); } set { Set("grp_prelim", value); } }
        public int GrpOutGrace { get { return (int)Get("grp_out_grace"); } set { Set("grp_out_grace", value); } }
        public int GrpOutPenalty { get { return (int)Get("grp_out_penalty"); } set { Set("grp_out_penalty", value); } }
        public int GrpOutRoundTo { get { return (int)Get("grp_out_round_to"); } set { Set("grp_out_round_to", value); } }
        public int GrpOutRoundAfter { get { return (int)Get("grp_out_round_after"); } set { Set("grp_out_round_after", value); } }
        public int GrpOutRoundSched { get { return (int)Get("grp_out_round_sched"); } set { Set("grp_out_round_sched", value); } }
        public int GrpLateOut { get { return (int)Get("grp_late_out"); } set { Set("grp_late_out", value); } }
        public int GrpOutBuffer { get { return (int)Get("grp_out_buffer"); } set { Set("grp_out_buffer", value); } }
        public int GrpConclude { get { return (int)Get("grp_conclude"); } set { Set("grp_conclude", value); } }
        /// <summary>
        /// The four slots brk1, brk2, meal1 and meal2 each have the same six int columns, the slot
        /// itself plus type, dur, auto, req and daily, so code for one slot carries over to another
        /// by swapping the prefix.
        /// </summary>
        public int GrpBrk1 { get { return (int)Get("grp_brk1"); } set { Set("grp_brk1", value); } }
        public int GrpBrk1Type { get { return (int)Get("grp_brk1_type"); } set { Set("grp_brk1_type", value); } }
        public int GrpBrk1Dur { get { return (int)Get("grp_brk1_dur"); } set { Set("grp_brk1_dur", value); } }
        public int GrpBrk1Auto { get { return (int)Get("grp_brk1_auto"); } set { Set("grp_brk1_auto", value); } }
        public int GrpBrk1Req { get { return (int)Get("grp_brk1_req"); } set { Set("grp_brk1_req", value); } }
        public int GrpBrk1Daily { get { return (int)Get("grp_brk1_daily"); } set { Set("grp_brk1_daily", value); } }
        public int GrpBrk2 { get { return (int)Get("grp_brk2"); } set { Set("grp_brk2", value); } }
        public int GrpBrk2Type { get { return (int)Get("grp_brk2_type"); } set { Set("grp_brk2_type", value); } }
        public int GrpBrk2Dur { get { return (int)Get("grp_brk2_dur"); } set { Set("grp_brk2_dur", value); } }
        public int GrpBrk2Auto { get { return (int)Get("grp_brk2_auto"); } set { Set("grp_brk2_auto", value); } }
        public int GrpBrk2Req { get { return (int)Get("grp_brk2_req"); } set { Set("grp_brk2_req", value); } }
        public int GrpBrk2Daily { get { return (int)Get("grp_brk2_daily"); } set { Set("grp_brk2_daily", value); } }
        public int GrpMeal1 { get { return (int)Get("grp_meal1"); } set { Set("grp_meal1", value); } }
        public int GrpMeal1Type { get { return (int)Get("grp_meal1_type"); } set { Set("grp_meal1_type", value); } }
        public int GrpMeal1Dur { get { return (int)Get("grp_meal1_dur"); } set { Set("grp_meal1_dur", value); } }
        public int GrpMeal1Auto { get { return (int)Get("grp_meal1_auto"); } set { Set("grp_meal1_auto", value); } }
        public int GrpMeal1Req { get { return (int)Get("grp_meal1_req"); } set { Set("grp_meal1_req", value); } }
        public int GrpMeal1Daily { get { return (int)Get("grp_meal1_daily"); } set { Set("grp_meal1_daily", value); } }
        public int GrpMeal2 { get { return (int)Get("grp_meal2"); } set { Set("grp_meal2", value); } }
        public int GrpMeal2Type { get { return (int)Get("grp_meal2_type"); } set { Set("grp_meal2_type", value); } }
        public int GrpMeal2Dur { get { return (int)Get("grp_meal2_dur"); } set { Set("grp_meal2_dur", value); } }
        public int GrpMeal2Auto { get { return (int)Get("grp_meal2_auto"); } set { Set("grp_meal2_auto", value); } }
        public int GrpMeal2Req { get { return (int)Get("grp_meal2_req"); } set { Set("grp_meal2_req", value); } }
        public int GrpMeal2Daily { get { return (int)Get("grp_meal2_daily"); } set { Set("grp_meal2_daily", value); } }
        /// <summary>
        /// These rounding pairs share the round_to and round_after suffixes with the in and out
        /// settings but carry no slot number, unlike brk1, brk2, meal1 and meal2 above.
        /// </summary>
        public int GrpBrkRoundTo { get { return (int)Get("grp_brk_round_to"); } set { Set("grp_brk_round_to", value); } }
        public int GrpBrkRoundAfter { get { return (int)Get("grp_brk_round_after"); } set { Set("grp_brk_round_after", value); } }
        public int GrpMealRoundTo { get { return (int)Get("grp_meal_round_to"); } set { Set("grp_meal_round_to", value); } }
        public int GrpMealRoundAfter { get { return (int)Get("grp_meal_round_after"); } set { Set("grp_meal_round_after", value); } }
    }
}
