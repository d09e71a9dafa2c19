#region Using Directives

using System;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;

using Janus.Windows.GridEX;

using MYOB.AF.Core.CommonControls;
using MYOB.CSSInterface;

#endregion

namespace Renladex.VPM.Client.ClientFrameWork
{
  /// <summary>
  /// This class provides the form for the Mail Merge Profile Editor.
  /// </summary>
  public partial class frmMailMerge : Form, ICSSDisplayModalForm
  {
    #region Form Control Mappings

    internal virtual System.Windows.Forms.Label Label4
    {
      get
      {
        return this._Label4;
      }
      set
      {
        this._Label4 = value;
      }
    }

    internal virtual System.Windows.Forms.TextBox txtHistoryDesc
    {
      get
      {
        return this._txtHistoryDesc;
      }
      set
      {
        this._txtHistoryDesc = value;
      }
    }

    /// <summary>
    /// Format Options, Letters/Labels
    /// </summary>
    internal virtual System.Windows.Forms.GroupBox GroupBox1
    {
      get
      {
        return this._GroupBox1;
      }
      set
      {
        this._GroupBox1 = value;
      }
    }

    /// <summary>
    /// Grouping of Save As... / Save
    /// </summary>
    internal virtual System.Windows.Forms.GroupBox GroupBox2
    {
      get
      {
        return this._GroupBox2;
      }
      set
      {
        this._GroupBox2 = value;
      }
    }

    /// <summary>
    /// Save As... button
    /// </summary>
    internal virtual System.Windows.Forms.Button Button1
    {
      get
      {
        return this._Button1;
      }
      set
      {
        this._Button1 = value;
      }
    }

    /// <summary>
    /// Save button
    /// </summary>
    internal virtual System.Windows.Forms.Button Button2
    {
      get
      {
        return this._Button2;
      }
      set
      {
        this._Button2 = value;
      }
    }

    /// <summary>
    /// History template description label
    /// </summary>
    internal virtual System.Windows.Forms.Label lblHistoryDesc
    {
      get
      {
        return this._lblHistoryDesc;
      }
      set
      {
        this._lblHistoryDesc = value;
      }
    }

    // <summary>
    // Multi-Doc first, one income source per page Radio Button
    // </summary>
    internal virtual System.Windows.Forms.RadioButton rdoMultiDoc
    {
      get
      {
        return this._rdoMultiDoc;
      }
      set
      {
        System.EventHandler eventValue = this.rdoMultiDoc_CheckedChanged;
        if (this._rdoMultiDoc != null)
        {
          this._rdoMultiDoc.CheckedChanged -= eventValue;
        }
        this._rdoMultiDoc = value;
        if (this._rdoMultiDoc != null)
        {
          this._rdoMultiDoc.CheckedChanged += eventValue;
        }
      }
    }

    /// <summary>
    /// Button to launch new history template assistant
    /// </summary>
    internal virtual MYOBButton btnNewTemplate
    {
      get
      {
        return this._btnNewTemplate;
      }
      set
      {
        MYOBButton.ClickEventHandler eventValue = this.btnNewTemplate_Click;
        if (this._btnNewTemplate != null)
        {
          this._btnNewTemplate.Click -= eventValue;
        }

        this._btnNewTemplate = value;
        if (this._btnNewTemplate != null)
        {
          this._btnNewTemplate.Click += eventValue;
        }
      }
    }

    internal virtual System.Windows.Forms.ImageList imgArrows
    {
      get
      {
        return this._imgArrows;
      }
      set
      {
        this._imgArrows = value;
      }
    }

    internal virtual System.Windows.Forms.Panel pnlZero
    {
      get
      {
        return this._pnlZero;
      }
      set
      {
        this._pnlZero = value;
      }
    }

    /// <summary>
    /// Send emails via email attachments
    /// </summary>
    internal virtual System.Windows.Forms.RadioButton optEmail
    {
      get
      {
        return this._optEmail;
      }
      set
      {
        System.EventHandler eventValue = this.optEmailAttachment_CheckedChanged;
        if (this._optEmail != null)
        {
          this._optEmail.CheckedChanged -= eventValue;
        }

        this._optEmail = value;
        if (this._optEmail != null)
        {
          this._optEmail.CheckedChanged += eventValue;
        }
      }
    }

    /// <summary>
    /// Send Email through Microsoft Word
    /// </summary>
    internal virtual System.Windows.Forms.RadioButton optWord
    {
      get
      {
        return this._optWord;
      }
      set
      {
        System.EventHandler eventValue = this.optLetterOrLabel_CheckedChanged;
        if (this._optWord != null)
        {
          this._optWord.CheckedChanged -= eventValue;
        }

        this._optWord = value;
        if (this._optWord != null)
        {
          this._optWord.CheckedChanged += eventValue;
        }
      }
    }

    /// <summary>
    /// Email Options message label
    /// </summary>
    internal virtual System.Windows.Forms.Label lblEmailOptionsMessage
    {
      get
      {
        return this._lblEmailOptionsMessage;
      }
      set
      {
        this._lblEmailOptionsMessage = value;
      }
    }

    /// <summary>
    /// Send emails via email attachments details panel
    /// </summary>
    internal virtual System.Windows.Forms.Panel pnlThree
    {
      get
      {
        return this._pnlThree;
      }
      set
      {
        this._pnlThree = value;
      }
    }

    /// <summary>
    /// Send emails via email attachments panel
    /// </summary>
    internal virtual System.Windows.Forms.Panel pnlTwo
    {
      get
      {
        return this._pnlTwo;
      }
      set
      {
        this._pnlTwo = value;
      }
    }

    /// <summary>
    /// Button to launch new email template assistant
    /// </summary>
    internal virtual MYOBButton btnNewEmailTemplate
    {
      get
      {
        return this._btnNewEmailTemplate;
      }
      set
      {
        MYOBButton.ClickEventHandler eventValue = this.btnNewEmailTemplate_Click;
        if (this._btnNewEmailTemplate != null)
        {
          this._btnNewEmailTemplate.Click -= eventValue;
        }

        this._btnNewEmailTemplate = value;
        if (this._btnNewEmailTemplate != null)
        {
          this._btnNewEmailTemplate.Click += eventValue;
        }
      }
    }

    /// <summary>
    /// Email template
    /// </summary>
    internal virtual Janus.Windows.GridEX.GridEX grdEmailTemplate
    {
      get
      {
        return this._grdEmailTemplate;
      }
      set
      {
        System.EventHandler SelectionChangedEventHandler = this.grdEmailTemplate_SelectionChanged;
        System.Windows.Forms.MouseEventHandler MouseUpEventHandler = this.grdEmailTemplate_MouseUp;
        if (this._grdEmailTemplate != null)
        {
          this._grdEmailTemplate.SelectionChanged -= SelectionChangedEventHandler;
          this._grdEmailTemplate.MouseUp -= MouseUpEventHandler;
        }

        this._grdEmailTemplate = value;
        if (this._grdEmailTemplate != null)
        {
          this._grdEmailTemplate.SelectionChanged += SelectionChangedEventHandler;
          this._grdEmailTemplate.MouseUp += MouseUpEventHandler;
        }
      }
    }

    /// <summary>
    /// History template assistant - Step 2, attach Email Template
    /// </summary>
    internal virtual Crownwood.DotNetMagic.Controls.WizardPage WizardPage5
    {
      get
      {
        return this._WizardPage5;
      }
      set
      {
        this._WizardPage5 = value;
      }
    }

    /// <summary>
    /// Email template assistant - Step 2, attach Email Layout Template
    /// </summary>
    internal virtual Crownwood.DotNetMagic.Controls.WizardPage WizardPage6
    {
      get
      {
        return this._WizardPage6;
      }
      set
      {
        this._WizardPage6 = value;
      }
    }

    /// <summary>
    /// Document selection wizard page
    /// </summary>
    internal virtual Crownwood.DotNetMagic.Controls.WizardPage WizardPage0
    {
      get
      {
        return this._WizardPage0;
      }
      set
      {
        this._WizardPage0 = value;
      }
    }
    #endregion
  }
}
