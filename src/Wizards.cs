/*
 * Declares three enums, ActionDirection, RequestOption and DeleteModeType, with their named values
 * for use in the namespace.
 */
using System.Windows.Forms;
using System.Security.Principal;
using System.Web.Services.Protocols;

using PMHelpDesk.ProvisionServices;

namespace PMHelpDesk
{
	public enum ActionDirection {Request, Response};
	public enum RequestOption {application, credentials, singlecredential};
	public enum DeleteModeType { DeleteSingleCredential, Remove};
}
