using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using Microsoft.VisualBasic;
using Renladex.VPM.Client.UIHelperClasses;
using MYOB.CSSInterface;
using MYOB.AF.BusinessLogic;
using MYOB.Central.WS;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMainDetails : frmBase, ICSSAlternativeHelpName
	{
		#region Initial area
		private void FormatScreen()
		{
			lblType.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblType.Text");
			lblContactType.Text = LocalSettings.VPMRSForms.GetString("Global.ContactType");
			rdoPerson.Text = LocalSettings.VPMRSForms.GetString("Global.Person");
			rdoOrganisation.Text = LocalSettings.VPMRSForms.GetString("Organisation.Text");
			lblTitle.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblTitle.Text");
			txtTitle.Text = "";
			lblFirstName.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblFirstName.Text");
			txtFirstName.Text = "";
			lblMiddleName.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblMiddleName.Text");
			txtMiddleName.Text = "";
			lblLastName.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblLastName.Text");
			txtLastName.Text = "";
			lblSuffix.Text = LocalSettings.VPMRSForms.GetString("lblSuffix.Text");
			txtSuffix.Text = "";
			lblCode.Text = LocalSettings.VPMRSForms.GetString("Global.Code");
			txtCode.Text = "";
			lblSalutation.Text = LocalSettings.VPMRSForms.GetString("lblSalutation.Text");
			txtSalutation.Text = "";
			lblUserName.Text = LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.tabMain.lblUsername.Text");
			txtUserName.Text = "";
			lblMailingName.Text = LocalSettings.VPMRSForms.GetString("lblMailingName.Text");
			txtMailingName.Text = "";
			lblInitials.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblInitials.Text");
			txtInitials.Text = "";
			lblAddressee.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblAddressee.Text");
			txtAddressee.Text = System.String.Empty;

			if (ComplianceRegions.ComplianceRegion == ComplianceRegion.AU)
			{
				lblTFN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblTFN.Text.AUS");
				lblABN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblABN.Text.AUS");
				lblACN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblACN.Text.AUS");
			}
			else if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ)
			{
				lblTFN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblTFN.Text.NZ");
				lblABN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblABN.Text.NZ");
				lblACN.Visible = false;
				txtACN.Visible = false;
			}
			else
			{
				lblTFN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblTFN.Text");
				lblABN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblABN.Text");
				lblACN.Text = LocalSettings.VPMRSForms.GetString("frmAddNew.lblACN.Text");
			}

			txtTFN.Text = System.String.Empty;
			txtABN.Text = System.String.Empty;
			txtACN.Text = System.String.Empty;
			lblGender.Text = LocalSettings.VPMRSForms.GetString("lblGender.Text");
			rdoMan.Text = LocalSettings.VPMRSForms.GetString("Global.Male");
			rdoWoman.Text = LocalSettings.VPMRSForms.GetString("Global.Female");
			lblPartner.Text = LocalSettings.VPMRSForms.GetString("Global.Partner");
			lblCategory.Text = LocalSettings.VPMRSForms.GetString("Global.Category");
			lblCentre.Text = LocalSettings.VPMRSForms.GetString("Global.Centre");

			if (!LocalSettings.IsAOMode && _wizType == modEnums.eDetailsFormType.detClient && string.Compare(LocalSettings.RetrieveConfigurationEntry("TaxClientActive", "NO", false).ToUpper(), "YES") != 0)
			{
				chkTaxClient.Visible = false;
				chkTaxClient.Checked = false;
			}
			else if (!LocalSettings.IsAOMode && _wizType == modEnums.eDetailsFormType.detClient && string.Compare(LocalSettings.RetrieveConfigurationEntry("TaxClientActive", "NO", false).ToUpper(), "YES") == 0)
			{
				chkTaxClient.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.chkTaxClient.Text");
				chkTaxClient.Visible = true;
				chkTaxClient.Checked = true;
				chkTaxClient.Location = new Point(323, 394);
			}

			lblDept.Text = LocalSettings.VPMRSForms.GetString("Global.Department");
			lblOffice.Text = LocalSettings.VPMRSForms.GetString("Global.Office");
			lblCompany.Text = LocalSettings.VPMRSForms.GetString("Global.Company");
			lblDOB.Text = LocalSettings.VPMRSForms.GetString("lblDOB.Text");
			lblTaxType.Text = LocalSettings.VPMRSForms.GetString("lblVatType.Text");
			dtDateOfBirth.IsNullDate = true;
			txtAge.Text = "0";
			lblAge.Text = LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.tabPersonal.lblAge.Text");
			lblPlaceOfBirth.Text = LocalSettings.VPMRSForms.GetString("lblBirthPlace.Text");
			lblStartDate.Text = LocalSettings.VPMRSForms.GetString("lblStartDate.Text");
			short nNextFormIndex = 0;
			switch (_wizType)
			{
				case modEnums.eDetailsFormType.detClient:
				case modEnums.eDetailsFormType.detIndirectClient:
				case modEnums.eDetailsFormType.detSupplier:
					nNextFormIndex = 2;
					txtTitle.Tag = "";
					break;
				case modEnums.eDetailsFormType.detContact:
					nNextFormIndex = 3;
					txtTitle.Tag = "";
					break;
			}

            switch (_wizType)
            {
                case modEnums.eDetailsFormType.detClient:
                case modEnums.eDetailsFormType.detSupplier:
                    txtCode.MaxLength = 10;
                    break;
                case modEnums.eDetailsFormType.detContact:
                    if ((LocalSettings.IsAOMode) && (ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ) && (LocalSettings.AoNzClassicIntegration == 1))
                    {
                        txtCode.MaxLength = 4;
                    }
                    else
                    {
                        txtCode.MaxLength = 8;
                    }
                    break;
            }

            _mainData = WebServices.Client.RetrieveAddNewData(LocalSettings.ConnectionStringKey, nNextFormIndex);

            DataView dv = new DataView(_mainData.Tables[(int)modEnums.eMainTables.dtClientVatType]);
			string filterExp = "";

			rdoPerson.Checked = true;

			//Fill Partner
			cboPartner.ValueMember = "PartnerId";
			cboPartner.DisplayMember = "PartnerName";
			cboPartner.DataSource = _mainData.Tables[(int)modEnums.eMainTables.dtPartner];

			if (cboPartner.Items.Count > 0)
			{
				cboPartner.SelectedIndex = 0;
			}

			cboOffice.ValueMember = "OfficeId";
			cboOffice.DisplayMember = "OfficeName";
			cboOffice.DataSource = _mainData.Tables[(int)modEnums.eMainTables.dtOffice];

			if (cboOffice.Items.Count > 0)
			{
				cboOffice.SelectedIndex = 0;
			}

			cboDept.ValueMember = "DepartmentId";
			cboDept.DisplayMember = "DepartmentName";
			cboDept.DataSource = _mainData.Tables[(int)modEnums.eMainTables.dtDepartment];

			if (cboDept.Items.Count > 0)
			{
				cboDept.SelectedIndex = 0;
			}

			cboCompany.ValueMember = "CompanyId";
			cboCompany.DisplayMember = "CompanyName";
			cboCompany.DataSource = _mainData.Tables[(int)modEnums.eMainTables.dtCompany];

			if (cboCompany.Items.Count > 0)
			{
				cboCompany.SelectedIndex = 0;
			}

			cboCentre.ValueMember = "CentreID";
			cboCentre.DisplayMember = "CentreName";
			cboCentre.DataSource = _mainData.Tables[(int)modEnums.eMainTables.dtCentre];

			if (cboCentre.Items.Count > 0)
			{
				cboCentre.SelectedIndex = 0;
			}

			cboCategory.ValueMember = "EmployeeCategoryId";
			cboCategory.DisplayMember = "Description";
			cboCategory.DataSource = _mainData.Tables[(int)modEnums.eMainTables.dtEmployeeCategory];

			if (cboCategory.Items.Count > 0)
			{
				cboCategory.SelectedIndex = 0;
			}

			switch (_wizType)
			{
				case modEnums.eDetailsFormType.detClient:
					filterExp = "ClientSupplierType = '1'";
					break;
				case modEnums.eDetailsFormType.detSupplier:
					filterExp = "ClientSupplierType = '2'";
					break;
			}
			dv.RowFilter = filterExp;

			cboTaxType.ValueMember = "ClientVatTypeId";
			cboTaxType.DisplayMember = "LongName";
			cboTaxType.DataSource = dv;

			//If there a default code
			int defId = 0;
			if (_mainData.Tables[(int)modEnums.eMainTables.dtSysVatType].Rows.Count > 0)
			{
				defId = Convert.ToInt32(UIHelperClass.NZ(_mainData.Tables[(int)modEnums.eMainTables.dtSysVatType].Rows[0][0], 0));
			}
			dv.Sort = "ClientVatTypeId";
			int nRow = dv.Find(defId);
			if (nRow != -1)
			{
				cboTaxType.SelectedValue = checked((byte)defId);
			}
			else
			{
				nRow = dv.Find(1);
				if (nRow != -1)
				{
					cboTaxType.SelectedValue = (byte)1;
				}
				else
				{
					if (cboTaxType.Items.Count > 0)
					{
						cboTaxType.SelectedIndex = 0;
					}
					else
					{
						dv.RowFilter = "";
						cboTaxType.SelectedIndex = 0;
					}
				}
			}

			if (System.Globalization.RegionInfo.CurrentRegion.ThreeLetterISORegionName.ToLower() == "aus" | System.Globalization.RegionInfo.CurrentRegion.ThreeLetterISORegionName.ToLower() == "nzl") //The UTR and NI number is only relevent to the UK.
			{
				lblUTR.Visible = false;
				txtUTR.Visible = false;
				lblNINumber.Visible = false;
				txtNINumber.Visible = false;
			}

			DefineContactTypes();

			InitBalanceMonthCombo();

			//Behaviour based upon the type of Details form that called ....
			switch (_wizType)
			{
				case modEnums.eDetailsFormType.detClient:
					cboCategory.Enabled = false;
					cboCentre.Enabled = false;
					txtUserName.Enabled = false;

					txtAge.Enabled = false;
					txtPlaceOfBirth.Enabled = true;
					dtStartDate.Enabled = false;
					lblStartDate.Enabled = false;
                    txtACN.Enabled = false;
					break;
				case modEnums.eDetailsFormType.detIndirectClient:
					txtCode.Enabled = false;
					cboPartner.Enabled = true;
					cboCategory.Enabled = false;
					cboCentre.Enabled = false;
					txtUserName.Enabled = false;

					txtAge.Enabled = false;
					txtPlaceOfBirth.Enabled = false;
					cboTaxType.Enabled = false;

					dtStartDate.Enabled = false;
					lblStartDate.Enabled = false;
					lblTFN.Enabled = false;
					txtTFN.Enabled = false;
					lblABN.Enabled = false;
					txtABN.Enabled = false;
					cmbBalanceMonth.Enabled = false;

                    lblACN.Enabled = false;
                    txtACN.Enabled = false;
					txtCode.HasImage = false;
					break;
				case modEnums.eDetailsFormType.detContact:
					rdoPerson.Enabled = false;
					rdoOrganisation.Enabled = false;
					cboContactType.Enabled = false;
					txtMiddleName.Enabled = false;
					txtSuffix.Enabled = false;

					txtCode.Enabled = true;
					cboPartner.Enabled = false;

					txtAge.Enabled = false;
					txtPlaceOfBirth.Enabled = true;
					cboTaxType.Enabled = false;
					dtStartDate.ShowNullButton = false;
					dtStartDate.Enabled = true;
					lblStartDate.Enabled = true;

					lblAddressee.Enabled = false;
					txtAddressee.Enabled = false;
					lblTFN.Enabled = false;
					txtTFN.Enabled = false;
					lblABN.Enabled = false;
					txtABN.Enabled = false;
					cmbBalanceMonth.Enabled = false;

                    lblACN.Enabled = false;
                    txtACN.Enabled = false;
					txtUserName.HasImage = true;
					txtUserName.Image = txtCode.Image;
					txtUserName.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Right;
					txtUTR.Enabled = false;
					txtNINumber.Enabled = false;

					#region "AO Screen Redesign"
					if (LocalSettings.IsAOMode)
					{
						lblCategory.Visible = false;
						lblCentre.Visible = false;
						cboCategory.Visible = false;
						cboCentre.Visible = false;

						lblSalutation.Location = new System.Drawing.Point(320, 112);
						txtSalutation.Location = new System.Drawing.Point(416, 112);

						txtMailingName.Location = new System.Drawing.Point(416, 136);
						lblMailingName.Location = new System.Drawing.Point(320, 136);

						txtInitials.Location = new System.Drawing.Point(416, 160);
						lblInitials.Location = new System.Drawing.Point(320, 160);

						txtAddressee.Location = new System.Drawing.Point(416, 184);
						lblAddressee.Location = new System.Drawing.Point(320, 184);

						txtCostHour.Location = new System.Drawing.Point(416, 208);
						lblCostHour.Location = new System.Drawing.Point(320, 208);
						_parentForm.cmdNext.Enabled = false;

						if ((LocalSettings.IsVPMPresent) && (Renladex.VPM.Client.UIHelperClasses.Security.SecForm("#Employee @Salary Cost")))
						{
							lblCostHour.Visible = true;
							lblCostHour.Text = LocalSettings.VPMRSForms.GetString("lblCostHour.Text");
							txtCostHour.Visible = true;
						}

						txtTFN.Location = new System.Drawing.Point(416, 248);
						lblTFN.Location = new System.Drawing.Point(320, 248);

						txtABN.Location = new System.Drawing.Point(416, 272);
						cmbBalanceMonth.Location = txtABN.Location;
						lblABN.Location = new System.Drawing.Point(320, 272);

						txtACN.Location = new System.Drawing.Point(416, 296);
						lblACN.Location = new System.Drawing.Point(320, 296);
					}
					else
					{
						lblCategory.Visible = true;
						lblCentre.Visible = true;
						cboCategory.Visible = true;
						cboCentre.Visible = true;
					}
					#endregion

					break;
				case modEnums.eDetailsFormType.detSupplier:

					cboCategory.Enabled = false;
					cboCentre.Enabled = false;
					txtUserName.Enabled = false;

					txtAge.Enabled = false;
					txtPlaceOfBirth.Enabled = false;
					cboTaxType.Enabled = false;
					lblStartDate.Enabled = false;
					dtStartDate.Enabled = false;
					lblTFN.Enabled = false;
					txtTFN.Enabled = false;
					lblABN.Enabled = false;
					txtABN.Enabled = false;
					cmbBalanceMonth.Enabled = false;
					lblACN.Enabled = false;
					txtACN.Enabled = false;
					break;
			}

			if (ComplianceRegions.ComplianceRegion == ComplianceRegion.AU && !LocalSettings.IsAOMode && _wizType == modEnums.eDetailsFormType.detClient)
			{
				lblGender.Location = new System.Drawing.Point(8, 230);
				Panel1.Location = new System.Drawing.Point(104, 230);

				lblDOB.Location = new System.Drawing.Point(8, 255);
				dtDateOfBirth.Location = new System.Drawing.Point(104, 255);
				lblAge.Location = new System.Drawing.Point(210, 255);
				txtAge.Location = new System.Drawing.Point(247, 255);

				lblPlaceOfBirth.Location = new System.Drawing.Point(8, 280);
				txtPlaceOfBirth.Location = new System.Drawing.Point(104, 280);

				lblTaxType.Location = new System.Drawing.Point(8, 305);
				cboTaxType.Location = new System.Drawing.Point(104, 305);

				lblStartDate.Location = new System.Drawing.Point(8, 330);
				dtStartDate.Location = new System.Drawing.Point(104, 330);

				chkTaxClient.Location = new System.Drawing.Point(8, 400);
			}

			ExtraSystemFieldsMapped.SystemExtraFieldsMapped = ExtraSystemFieldsMapped.IsSystemExtraFieldsMapped();
			InitFamilyGroup();
			if (LocalSettings.IsAOMode && (_wizType == modEnums.eDetailsFormType.detClient || _wizType == modEnums.eDetailsFormType.detIndirectClient) || (!LocalSettings.IsAOMode && _parentForm.isOpenedFromAssociated))
			{
				DefineAOMode();
			}

			if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ && !LocalSettings.IsAOMode)
			{
				cboGender.Visible = true;
				cboGender.Location = new System.Drawing.Point(104, 240);

				rdoMan.Visible = false;
				rdoWoman.Visible = false;

				cboGender.Items.Add("", "0");
				cboGender.Items.Add("Male", "1");
				cboGender.Items.Add("Female", "2");
				cboGender.SelectedIndex = 0;
			}
			else if (ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ && LocalSettings.IsAOMode)
			{
				if (_wizType == modEnums.eDetailsFormType.detContact)
				{
					cboGender.Visible = true;
					cboGender.Location = new System.Drawing.Point(104, 240);

					rdoMan.Visible = false;
					rdoWoman.Visible = false;
				}

				cboGender.Items.Clear();
				cboGender.Items.Add("", "0");
				cboGender.Items.Add("Male", "1");
				cboGender.Items.Add("Female", "2");
				cboGender.SelectedIndex = 0;
			}

			txtABN.Visible = (ComplianceRegions.ComplianceRegion != ComplianceRegion.NZ);
			cmbBalanceMonth.Visible = (ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ);

			if (_wizType == modEnums.eDetailsFormType.detContact && LocalSettings.Host.LoginWithMyMyob)
			{
				lblUserName.Visible = false;
				txtUserName.Visible = false;
				txtUserName.Enabled = false;
			}

			if (_wizType == modEnums.eDetailsFormType.detClient || _wizType == modEnums.eDetailsFormType.detIndirectClient || _wizType == modEnums.eDetailsFormType.detContact)
			{
				AddEventHandlers();
			}
		}
		#endregion
	}
}
