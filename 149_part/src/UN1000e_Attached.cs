/// <summary>
/// The attachments control under the name that A1000a and Report_CA_AgingWriteUp use for it
/// (SAM3_Control_UN1000e_Attached, which no part holds): the same control as
/// SAM3_Control_UN1000_Attached, whose markup (UN1000_Attached.ascx) inherits this class so that it
/// fits fields of either type.
/// </summary>
public class SAM3_Control_UN1000e_Attached : SAM3_Control_UN1000_Attached
{
}
