// The converted VB files lean on project-level imports: these stand in for them.
global using WebServices = MYOB.Central.WS.WebServices;
global using AppServices = MYOB.Central.Common.AppServices;
global using Enums = MYOB.Central.Common.Enums;
global using FormFactory = Renladex.VPM.Client.UIHelperClasses.FormFactory;
