/*
 * Holds one device configuration profile in memory as a typed DataSet. A Profile row is the root,
 * and each configuration section lives in its own table whose key points back to it. InitClass
 * builds the schema in order: it creates the tables, attaches foreign key constraints that carry
 * the delete and update rules, and then adds relations for moving from parent to child rows. Below
 * Profile, Frame rows hang off Geofence, Securenum rows hang off ServerNum, and seven tables hang
 * off Operator, so deleting one Profile row clears the whole tree. The read-only properties at the
 * end work out the current profile and fresh key values from the rows already loaded.
 */
namespace FM42XXConfigurator.Common
{
	public partial class Profile : global::System.Data.DataSet
	{
		
		#region Class Intializers

		/// <summary>
		/// Builds the schema in a fixed order: set properties, create and register every table, add
		/// constraints, then add relations. The constraints and relations take their columns from
		/// the table fields, so every table must exist before the first constraint is built.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitClass()
		{
			// The set name is used as the root element name when the set is written to or read
			// from XML, and Namespace qualifies it. An empty prefix writes that namespace as the
			// default one instead of under a prefix.
			this.DataSetName = "Profile";
			this.Prefix = "";
			this.Namespace = "http://gpsvendor.example/GpsConfigurator/Profile";
			// An empty culture name gives the invariant culture, so string comparison, sorting and
			// expression evaluation in every table stay the same whatever the machine's regional
			// settings are.
			this.Locale = new global::System.Globalization.CultureInfo("");
			// With constraints enforced, a child row whose key matches no parent row raises an
			// exception when it is added, though a null key is not checked. So a Profile row must
			// be in place before any section row that points at it, and likewise Geofence before
			// Frame, ServerNum before Securenum, and Operator before its seven child tables.
			this.EnforceConstraints = true;
            // IncludeSchema makes the serialized form of the set carry the full schema together
            // with the data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// Each table is kept in a field as well as in Tables, so the constraints and relations
			// below can reach its typed column properties directly.
			this.tableProfile = new ProfileDataTable();
			// Registering the table with the set comes before any constraint, because a foreign
			// key constraint can only link tables that belong to the same DataSet.
			base.Tables.Add(this.tableProfile);
			this.tableSys = new SysDataTable();
			base.Tables.Add(this.tableSys);
			this.tableGps = new GpsDataTable();
			base.Tables.Add(this.tableGps);
			this.tableGeofence = new GeofenceDataTable();
			base.Tables.Add(this.tableGeofence);
			this.tableFrame = new FrameDataTable();
			base.Tables.Add(this.tableFrame);
			this.tableGsm = new GsmDataTable();
			base.Tables.Add(this.tableGsm);
			this.tableGprs = new GprsDataTable();
			base.Tables.Add(this.tableGprs);
			this.tableSms = new SmsDataTable();
			base.Tables.Add(this.tableSms);
			this.tableSecurenum = new SecurenumDataTable();
			base.Tables.Add(this.tableSecurenum);
			this.tableOperator = new OperatorDataTable();
			base.Tables.Add(this.tableOperator);
			this.tableOperatorCode = new OperatorCodeDataTable();
			base.Tables.Add(this.tableOperatorCode);
			this.tableAccelerometer = new AccelerometerDataTable();
			base.Tables.Add(this.tableAccelerometer);
			this.tableIO = new IODataTable();
			base.Tables.Add(this.tableIO);
			this.tableServerNum = new ServerNumDataTable();
			base.Tables.Add(this.tableServerNum);
			this.tableCANConfig = new CANConfigDataTable();
			base.Tables.Add(this.tableCANConfig);
			this.tableSendWeekDay = new SendWeekDayDataTable();
			base.Tables.Add(this.tableSendWeekDay);
			this.tableSendDayTime = new SendDayTimeDataTable();
			base.Tables.Add(this.tableSendDayTime);
			this.tableSmsWeekDay = new SmsWeekDayDataTable();
			base.Tables.Add(this.tableSmsWeekDay);
			this.tableSmsDayTime = new SmsDayTimeDataTable();
			base.Tables.Add(this.tableSmsDayTime);
			this.tableSendDayTimeUnused = new SendDayTimeUnusedDataTable();
			base.Tables.Add(this.tableSendDayTimeUnused);
			this.tableSmsDayTimeUnused = new SmsDayTimeUnusedDataTable();
			base.Tables.Add(this.tableSmsDayTimeUnused);
			// GeofenceFrame_Hlp gets no constraint or relation below. Its rows are therefore tied
			// to no profile and are not removed when a Profile row is deleted.
			this.tableGeofenceFrame_Hlp = new GeofenceFrame_HlpDataTable();
			base.Tables.Add(this.tableGeofenceFrame_Hlp);
			this.tableSMovement = new SMovementDataTable();
			base.Tables.Add(this.tableSMovement);
			this.tableSIgnition = new SIgnitionDataTable();
			base.Tables.Add(this.tableSIgnition);
			// A single variable is reused for all 22 constraints. Each one is built, added to its
			// child table, and only then given its three rules.
			global::System.Data.ForeignKeyConstraint fkc;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Sys", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSys.ProfileIdColumn});
			this.tableSys.Constraints.Add(fkc);
			// AcceptRejectRule None means AcceptChanges or RejectChanges on a Profile row leaves
			// its Sys rows' states alone, so each child table commits or rolls back on its own.
			// Every constraint here uses the same setting.
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			// Deleting a Profile row deletes its Sys rows. Every constraint here cascades deletes,
			// so one deleted Profile row clears all thirteen tables keyed directly to it, and
			// through Geofence, ServerNum and Operator their child rows too.
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			// UpdateRule None does not rewrite the child key. While constraints are enforced,
			// changing the ProfileId of a Profile row that still has Sys rows is therefore
			// rejected instead of being copied into them.
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Gps", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGps.ProfileIdColumn});
			this.tableGps.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Geofence", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGeofence.ProfileIdColumn});
			this.tableGeofence.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			// Frame rows carry a GeofenceId, not a ProfileId, so they reach a profile only through
			// their Geofence row. Deleting a Geofence row, directly or through its profile,
			// deletes its frames.
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Geofence_Frame", new global::System.Data.DataColumn[] {
						this.tableGeofence.GeofenceIdColumn}, new global::System.Data.DataColumn[] {
						this.tableFrame.GeofenceIdColumn});
			this.tableFrame.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Gsm", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGsm.ProfileIdColumn});
			this.tableGsm.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Gprs", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGprs.ProfileIdColumn});
			this.tableGprs.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Sms", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSms.ProfileIdColumn});
			this.tableSms.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			// Securenum rows are keyed by ServerNumId rather than by profile. CurrentServerNumId
			// below therefore returns one id for a profile's ServerNum row and for the Securenum
			// rows added under it.
			fkc = new global::System.Data.ForeignKeyConstraint("FK_ServerNum_Securenum", new global::System.Data.DataColumn[] {
						this.tableServerNum.ServerNumIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSecurenum.ServerNumIdColumn});
			this.tableSecurenum.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			// Unlike most constraints here, this one cascades updates. Changing a ServerNum row's
			// ServerNumId rewrites that key in all of its Securenum rows.
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			// Operator rows belong to a profile and are themselves the parents of seven tables:
			// OperatorCode and the Send and Sms week-day and day-time tables. A delete therefore
			// cascades from Profile through Operator to all of them.
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Operator", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableOperator.ProfileIdColumn});
			this.tableOperator.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			// OperatorCode and the six schedule tables below are keyed by OperatorId, so they must
			// be added after the Operator row they name.
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Operator_OperatorCode", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableOperatorCode.OperatorIdColumn});
			this.tableOperatorCode.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Accelerometer", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableAccelerometer.ProfileIdColumn});
			this.tableAccelerometer.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_IO", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableIO.ProfileIdColumn});
			this.tableIO.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_ServerNum", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableServerNum.ProfileIdColumn});
			this.tableServerNum.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			// Cascading updates means a change to a Profile row's ProfileId is copied into its
			// ServerNum rows, and from there nowhere else. The other section tables keep
			// UpdateRule None and still block that change while they hold rows for the profile.
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_CANConfig", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableCANConfig.ProfileIdColumn});
			this.tableCANConfig.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Operator_SendWeekDay", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSendWeekDay.OperatorIdColumn});
			this.tableSendWeekDay.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Operator_SendDayTime", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSendDayTime.OperatorIdColumn});
			this.tableSendDayTime.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Operator_SmsWeekDay", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSmsWeekDay.OperatorIdColumn});
			this.tableSmsWeekDay.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Operator_SmsDayTime", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSmsDayTime.OperatorIdColumn});
			this.tableSmsDayTime.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Operator_SendDayTimeUnused", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSendDayTimeUnused.OperatorIdColumn});
			this.tableSendDayTimeUnused.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Operator_SmsDayTimeUnused", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSmsDayTimeUnused.OperatorIdColumn});
			this.tableSmsDayTimeUnused.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			// SMovement and SIgnition complete the thirteen tables keyed directly to Profile.
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_SMovement", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSMovement.ProfileIdColumn});
			this.tableSMovement.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_SIgnition", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSIgnition.ProfileIdColumn});
			this.tableSIgnition.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.None;
			// Each relation repeats one constraint's name and its parent and child columns. It is
			// built with createConstraints false, so no second constraint is made and the rules
			// set above stay the ones in force. The relations add navigation between parent and
			// child rows, for example through GetChildRows.
			this.relationFK_Profile_Sys = new global::System.Data.DataRelation("FK_Profile_Sys", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSys.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Sys);
			this.relationFK_Profile_Gps = new global::System.Data.DataRelation("FK_Profile_Gps", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGps.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Gps);
			this.relationFK_Profile_Geofence = new global::System.Data.DataRelation("FK_Profile_Geofence", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGeofence.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Geofence);
			this.relationFK_Geofence_Frame = new global::System.Data.DataRelation("FK_Geofence_Frame", new global::System.Data.DataColumn[] {
						this.tableGeofence.GeofenceIdColumn}, new global::System.Data.DataColumn[] {
						this.tableFrame.GeofenceIdColumn}, false);
			this.Relations.Add(this.relationFK_Geofence_Frame);
			this.relationFK_Profile_Gsm = new global::System.Data.DataRelation("FK_Profile_Gsm", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGsm.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Gsm);
			this.relationFK_Profile_Gprs = new global::System.Data.DataRelation("FK_Profile_Gprs", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableGprs.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Gprs);
			this.relationFK_Profile_Sms = new global::System.Data.DataRelation("FK_Profile_Sms", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSms.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Sms);
			// This relation and FK_Operator_OperatorCode link child tables to parents other than
			// Profile, so getting from a profile to their rows takes two steps.
			this.relationFK_ServerNum_Securenum = new global::System.Data.DataRelation("FK_ServerNum_Securenum", new global::System.Data.DataColumn[] {
						this.tableServerNum.ServerNumIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSecurenum.ServerNumIdColumn}, false);
			this.Relations.Add(this.relationFK_ServerNum_Securenum);
			this.relationFK_Profile_Operator = new global::System.Data.DataRelation("FK_Profile_Operator", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableOperator.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Operator);
			this.relationFK_Operator_OperatorCode = new global::System.Data.DataRelation("FK_Operator_OperatorCode", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableOperatorCode.OperatorIdColumn}, false);
			this.Relations.Add(this.relationFK_Operator_OperatorCode);
			this.relationFK_Profile_Accelerometer = new global::System.Data.DataRelation("FK_Profile_Accelerometer", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableAccelerometer.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_Accelerometer);
			this.relationFK_Profile_IO = new global::System.Data.DataRelation("FK_Profile_IO", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableIO.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_IO);
			this.relationFK_Profile_ServerNum = new global::System.Data.DataRelation("FK_Profile_ServerNum", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableServerNum.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_ServerNum);
			this.relationFK_Profile_CANConfig = new global::System.Data.DataRelation("FK_Profile_CANConfig", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableCANConfig.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_CANConfig);
			this.relationFK_Operator_SendWeekDay = new global::System.Data.DataRelation("FK_Operator_SendWeekDay", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSendWeekDay.OperatorIdColumn}, false);
			this.Relations.Add(this.relationFK_Operator_SendWeekDay);
			this.relationFK_Operator_SendDayTime = new global::System.Data.DataRelation("FK_Operator_SendDayTime", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSendDayTime.OperatorIdColumn}, false);
			this.Relations.Add(this.relationFK_Operator_SendDayTime);
			this.relationFK_Operator_SmsWeekDay = new global::System.Data.DataRelation("FK_Operator_SmsWeekDay", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSmsWeekDay.OperatorIdColumn}, false);
			this.Relations.Add(this.relationFK_Operator_SmsWeekDay);
			this.relationFK_Operator_SmsDayTime = new global::System.Data.DataRelation("FK_Operator_SmsDayTime", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSmsDayTime.OperatorIdColumn}, false);
			this.Relations.Add(this.relationFK_Operator_SmsDayTime);
			this.relationFK_Operator_SendDayTimeUnused = new global::System.Data.DataRelation("FK_Operator_SendDayTimeUnused", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSendDayTimeUnused.OperatorIdColumn}, false);
			this.Relations.Add(this.relationFK_Operator_SendDayTimeUnused);
			this.relationFK_Operator_SmsDayTimeUnused = new global::System.Data.DataRelation("FK_Operator_SmsDayTimeUnused", new global::System.Data.DataColumn[] {
						this.tableOperator.OperatorIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSmsDayTimeUnused.OperatorIdColumn}, false);
			this.Relations.Add(this.relationFK_Operator_SmsDayTimeUnused);
			this.relationFK_Profile_SMovement = new global::System.Data.DataRelation("FK_Profile_SMovement", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSMovement.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_SMovement);
			this.relationFK_Profile_SIgnition = new global::System.Data.DataRelation("FK_Profile_SIgnition", new global::System.Data.DataColumn[] {
						this.tableProfile.ProfileIdColumn}, new global::System.Data.DataColumn[] {
						this.tableSIgnition.ProfileIdColumn}, false);
			this.Relations.Add(this.relationFK_Profile_SIgnition);
		}

        #endregion

        /// <summary>
        /// By the component model's ShouldSerialize naming pattern, returning false makes
        /// property-based serializers skip the _Profile table property. The rows are still written
        /// by the DataSet's own XML and binary serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerialize_Profile()
		{
			return false;
		}
		
		/// <summary>
		/// The Sys table property is likewise never written out as a property value.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeSys()
		{
			return false;
		}
		
		/// <summary>
		/// The Gps table property follows the same rule and is skipped as a property value.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeGps()
		{
			return false;
		}
		
		/// <summary>
		/// The Geofence table property follows the same rule, and its rows still travel with the
		/// set.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeGeofence()
		{
			return false;
		}

		/// <summary>
		/// Id of the profile that the set holds: the last Profile row, which ProfileParserStart adds
		/// before the other sections are filled; 0 while there is none.
		/// </summary>
		public short CurrentProfileId
		{
			// Takes the last row's id, not the highest: rows holding ids 1, 5 and 3 give 3. The
			// Count check keeps the index from becoming -1 on an empty table. An empty table and a
			// last row with id 0 both give 0.
			get { return this._Profile.Count > 0 ? this._Profile[this._Profile.Count - 1].ProfileId : (short)0; }
		}

		/// <summary>
		/// Id of the current profile's ServerNum row, or the next free id while it has none, so the
		/// ServerNum row and its Securenum rows get the same id.
		/// </summary>
		public int CurrentServerNumId
		{
			get
			{
				// next tracks one past the highest ServerNumId seen so far. It starts at 0, so an
				// empty ServerNum table gives 0.
				int next = 0;
				// Rows are scanned in table order, and the first row that belongs to the current
				// profile wins. CurrentProfileId is read again on each pass.
				foreach (ServerNumRow row in this.ServerNum.Rows)
				{
					if (row.ProfileId == this.CurrentProfileId)
					{
						// Example: the table holds (ProfileId 1, ServerNumId 0) and (ProfileId 2,
						// ServerNumId 4), and the current profile is 2. The first row raises next
						// to 1, then the second row matches and 4 is returned.
						return row.ServerNumId;
					}
					next = System.Math.Max(next, row.ServerNumId + 1);
				}
				// Reached only when no row belongs to the current profile, so every row has been
				// counted. With the rows above and current profile 3, next becomes max(1, 5) = 5.
				// Repeated calls keep giving 5 until a ServerNum row with id 5 is added for
				// profile 3, after which that row is found and 5 is returned from the loop.
				return next;
			}
		}

		/// <summary>
		/// A CANConfigId that no CANConfig row uses yet.
		/// </summary>
		public int NewCANConfigId
		{
			get
			{
				// Ignores profiles, so the result is unique across every profile in the set, not
				// only the current one.
				int next = 0;
				foreach (CANConfigRow row in this.CANConfig.Rows)
				{
					// Gaps are not reused: ids 0, 2 and 7 give 8, and an empty table gives 0.
					next = System.Math.Max(next, row.CANConfigId + 1);
				}
				return next;
			}
		}

		/// <summary>
		/// True once the set holds a profile.
		/// </summary>
		public bool HasData
		{
			// Tests the row count rather than CurrentProfileId, because a profile whose id is 0
			// would make that property read 0 as if the set were empty.
			get { return this._Profile.Count > 0; }
		}
	}
}
