// FormIAMBrowse, FormPECBrowser and FormUserManager name TCSListView (in their ListResult
// overrides) without importing its namespace; the whole assembly imports it here.
global using TCS.Desk.UI.Controls;
