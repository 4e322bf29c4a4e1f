/*
 * Hosts a COM plotting control inside a Windows Forms AxHost so .NET code can place it on a form
 * and call it. AxHost creates the ActiveX object from the class ID, then calls AttachInterfaces,
 * which caches the object's typed interface in ocx. Every property and method shares one pattern:
 * it checks that cached interface and forwards the call unchanged, or throws
 * InvalidActiveXStateException while the control is not yet created or attached.
 */
namespace AxATLServerLib
{
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    ///MyPlotCtrl Class
    ///</summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{3bb33f22-3481-40b3-b55a-6e46e8519447}")]
    public class AxMyPlotCtrl : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts successfully; every member below treats null as
        /// "not ready" and throws rather than forwarding.
        /// </summary>
        private ATLServerLib.IMyPlotCtrl ocx;
        
        /// <summary>
        /// AxHost uses this CLSID string to create the ActiveX instance, so it has to match the
        /// ClsidAttribute on the class.
        /// </summary>
        public AxMyPlotCtrl() : 
                base("3bb33f22-3481-40b3-b55a-6e46e8519447")
        {
        }
        
        /// <summary>
        /// DispId -510 is the standard OLE fill-color dispatch ID, and the COM side stores the
        /// value as an OLE color aliased to UInt32. Hidden serialization keeps the designer from
        /// writing this value into generated form code.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(-510)]
        public virtual System.Drawing.Color FillColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FillColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Converts the OLE color the control returns into a System.Drawing.Color for
                // callers.
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.FillColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FillColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Converts back to an OLE color before handing it to the control, mirroring the
                // getter.
                this.ocx.FillColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// The control fills pLight directly; no range or conversion is applied on this side.
        /// </summary>
        public virtual void GetLightParams(out int pLight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLightParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetLightParams(out pLight);
        }
        
        /// <summary>
        /// Both arguments go to the control as given; their meaning and valid ranges are decided
        /// there.
        /// </summary>
        public virtual void SetLightParam(short lp, int nLight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLightParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLightParam(lp, nLight);
        }
        
        /// <summary>
        /// The mode travels as a raw uint in both directions, with no validation or enum mapping
        /// here.
        /// </summary>
        public virtual void GetFillMode(out uint pMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFillMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetFillMode(out pMode);
        }
        
        public virtual void SetFillMode(uint nMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFillMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFillMode(nMode);
        }
        
        public virtual void GetQuad(out byte bQuad)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetQuad", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetQuad(out bQuad);
        }
        
        public virtual void SetQuad(byte bQuad)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetQuad", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetQuad(bQuad);
        }

        /// <summary>
        /// Unlike FillColor, the background color stays a raw int here, with no Color conversion
        /// applied.
        /// </summary>
        public virtual void GetBackColor(out int pclr)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetBackColor(out pclr);
        }
        
        public virtual void SetBackColor(int nClr)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetBackColor(nClr);
        }

        /// <summary>
        /// The folder string is passed through unchecked, so an empty or null value reaches the
        /// control as is.
        /// </summary>
        public virtual void ReadData(string folder)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReadData(folder);
        }

        /// <summary>
        /// AxHost calls this once the underlying ActiveX object exists; GetOcx returns that object
        /// for the cast below.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not implement IMyPlotCtrl, the cast throws and the empty
                // catch swallows it. That leaves ocx null, so the failure only surfaces later as
                // InvalidActiveXStateException from whichever member is called first.
                this.ocx = ((ATLServerLib.IMyPlotCtrl)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
