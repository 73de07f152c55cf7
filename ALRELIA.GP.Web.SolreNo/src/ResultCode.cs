/*
 * Carries a result code and message in the shared contract namespace; new instances start as
 * CodeType.OK with an empty, non-null message.
 */
using System.Runtime.Serialization;

namespace ALRELIA.GP.Web.SolreNo
{
    [DataContract(Name = "ResultCode", Namespace = "ALRELIA.GP.Web.SolreNo/2010/10")]
    public class ResultCode
    {
        [DataMember(Name = "Code", IsRequired = true, Order = 1)]
        public CodeType Code = CodeType.OK;

        [DataMember(Name = "Message", IsRequired = true, Order = 2)]
        public string Message = string.Empty;

    }
}
