namespace DORDENOR
{
    public partial class AlfaOmega : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out 제품등록 with its nested tabCtrlProdLbl (라벨미발행, 라벨발행) and the head of
        /// 투입등록; Part5 goes on with txtboxLabel's Click and the rest of 투입등록.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 제품등록
            this.제품등록.Controls.Add(this.label262);
            this.제품등록.Controls.Add(this.dGvProductBag);
            this.제품등록.Controls.Add(this.tabCtrlProdLbl);
            this.제품등록.Controls.Add(this.label167);
            this.제품등록.Controls.Add(this.label161);
            this.제품등록.Controls.Add(this.btnRegProdSite);
            this.제품등록.Controls.Add(this.dGvProductDetail);
            this.제품등록.Controls.Add(this.label6);
            this.제품등록.Controls.Add(this.dGvProducts);
            this.제품등록.Location = new System.Drawing.Point(4, 22);
            this.제품등록.Name = "제품등록";
            this.제품등록.Padding = new System.Windows.Forms.Padding(3);
            this.제품등록.Size = new System.Drawing.Size(1878, 965);
            this.제품등록.UseVisualStyleBackColor = true;
            // label262
            this.label262.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label262.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label262.ForeColor = System.Drawing.Color.White;
            this.label262.Location = new System.Drawing.Point(400, 490);
            this.label262.Name = "label262";
            this.label262.Size = new System.Drawing.Size(800, 38);
            this.label262.TabIndex = 700;
            this.label262.Text = "생산 마대";
            this.label262.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dGvProductBag
            this.dGvProductBag.AllowUserToAddRows = false;
            this.dGvProductBag.AllowUserToDeleteRows = false;
            this.dGvProductBag.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProductBag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProductBag.RowHeadersWidth = 4;
            this.dGvProductBag.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProductBag.Location = new System.Drawing.Point(400, 535);
            this.dGvProductBag.Name = "dGvProductBag";
            this.dGvProductBag.Size = new System.Drawing.Size(800, 415);
            this.dGvProductBag.TabIndex = 701;
            // tabCtrlProdLbl
            this.tabCtrlProdLbl.Controls.Add(this.라벨미발행);
            this.tabCtrlProdLbl.Controls.Add(this.라벨발행);
            this.tabCtrlProdLbl.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabCtrlProdLbl.Location = new System.Drawing.Point(1210, 55);
            this.tabCtrlProdLbl.Name = "tabCtrlProdLbl";
            this.tabCtrlProdLbl.Size = new System.Drawing.Size(660, 895);
            this.tabCtrlProdLbl.TabIndex = 702;
            this.tabCtrlProdLbl.SelectedIndex = 0;
            // 라벨미발행
            this.라벨미발행.Controls.Add(this.btnUpdNewProd);
            this.라벨미발행.Controls.Add(this.tBxcPcbProd);
            this.라벨미발행.Controls.Add(this.label62);
            this.라벨미발행.Controls.Add(this.tBxLotinDate);
            this.라벨미발행.Controls.Add(this.label9);
            this.라벨미발행.Controls.Add(this.tBxReWork);
            this.라벨미발행.Controls.Add(this.label8);
            this.라벨미발행.Controls.Add(this.label215);
            this.라벨미발행.Controls.Add(this.label7);
            this.라벨미발행.Controls.Add(this.dTPProduct);
            this.라벨미발행.Controls.Add(this.tBxCap);
            this.라벨미발행.Controls.Add(this.tBxAlLow);
            this.라벨미발행.Controls.Add(this.btnAddNewProd);
            this.라벨미발행.Controls.Add(this.tBxPlot);
            this.라벨미발행.Controls.Add(this.tBxNewProd);
            this.라벨미발행.Controls.Add(this.label22);
            this.라벨미발행.Controls.Add(this.cBxPcbProd);
            this.라벨미발행.Controls.Add(this.tBxFe);
            this.라벨미발행.Controls.Add(this.tBxMagnet);
            this.라벨미발행.Controls.Add(this.label23);
            this.라벨미발행.Controls.Add(this.label125);
            this.라벨미발행.Controls.Add(this.label24);
            this.라벨미발행.Controls.Add(this.tBxAlHigh);
            this.라벨미발행.Controls.Add(this.label64);
            this.라벨미발행.Controls.Add(this.label41);
            this.라벨미발행.Controls.Add(this.tBx12pidrum);
            this.라벨미발행.Controls.Add(this.tBxZinc);
            this.라벨미발행.Controls.Add(this.tBxProdCost);
            this.라벨미발행.Controls.Add(this.btnSaveProducts);
            this.라벨미발행.Controls.Add(this.btnDelProducts);
            this.라벨미발행.Controls.Add(this.btnProductInit);
            this.라벨미발행.Controls.Add(this.label60);
            this.라벨미발행.Controls.Add(this.label59);
            this.라벨미발행.Controls.Add(this.tBx12piup);
            this.라벨미발행.Controls.Add(this.tBx12pidown);
            this.라벨미발행.Location = new System.Drawing.Point(4, 26);
            this.라벨미발행.Name = "라벨미발행";
            this.라벨미발행.Padding = new System.Windows.Forms.Padding(3);
            this.라벨미발행.Size = new System.Drawing.Size(652, 865);
            this.라벨미발행.Text = "라벨미발행";
            this.라벨미발행.UseVisualStyleBackColor = true;
            // btnUpdNewProd
            this.btnUpdNewProd.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnUpdNewProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUpdNewProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUpdNewProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnUpdNewProd.Location = new System.Drawing.Point(520, 97);
            this.btnUpdNewProd.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdNewProd.Name = "btnUpdNewProd";
            this.btnUpdNewProd.Size = new System.Drawing.Size(115, 38);
            this.btnUpdNewProd.TabIndex = 703;
            this.btnUpdNewProd.Text = "수정";
            this.btnUpdNewProd.Visible = false;
            this.btnUpdNewProd.UseVisualStyleBackColor = false;
            // tBxcPcbProd
            this.tBxcPcbProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxcPcbProd.MaxLength = 200;
            this.tBxcPcbProd.Location = new System.Drawing.Point(155, 57);
            this.tBxcPcbProd.Name = "tBxcPcbProd";
            this.tBxcPcbProd.Size = new System.Drawing.Size(240, 34);
            this.tBxcPcbProd.TabIndex = 704;
            // label62
            this.label62.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label62.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label62.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label62.Location = new System.Drawing.Point(10, 57);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(140, 34);
            this.label62.TabIndex = 705;
            this.label62.Text = "제품/생산일";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxLotinDate
            this.tBxLotinDate.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxLotinDate.MaxLength = 200;
            this.tBxLotinDate.Location = new System.Drawing.Point(400, 15);
            this.tBxLotinDate.Name = "tBxLotinDate";
            this.tBxLotinDate.Size = new System.Drawing.Size(235, 34);
            this.tBxLotinDate.TabIndex = 706;
            // label9
            this.label9.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label9.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(10, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 34);
            this.label9.TabIndex = 707;
            this.label9.Text = "로트/투입일";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxReWork
            this.tBxReWork.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxReWork.MaxLength = 200;
            this.tBxReWork.Location = new System.Drawing.Point(475, 355);
            this.tBxReWork.Name = "tBxReWork";
            this.tBxReWork.Size = new System.Drawing.Size(160, 34);
            this.tBxReWork.TabIndex = 708;
            // label8
            this.label8.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label8.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(330, 355);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 34);
            this.label8.TabIndex = 709;
            this.label8.Text = "재작업";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label215
            this.label215.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label215.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label215.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label215.Location = new System.Drawing.Point(10, 420);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(140, 34);
            this.label215.TabIndex = 710;
            this.label215.Text = "원가";
            this.label215.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label7
            this.label7.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label7.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(330, 305);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 34);
            this.label7.TabIndex = 711;
            this.label7.Text = "아연";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dTPProduct
            this.dTPProduct.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPProduct.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dTPProduct.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTPProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPProduct.Location = new System.Drawing.Point(400, 57);
            this.dTPProduct.Name = "dTPProduct";
            this.dTPProduct.Size = new System.Drawing.Size(235, 34);
            this.dTPProduct.TabIndex = 712;
            // tBxCap
            this.tBxCap.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxCap.MaxLength = 200;
            this.tBxCap.Location = new System.Drawing.Point(475, 255);
            this.tBxCap.Name = "tBxCap";
            this.tBxCap.Size = new System.Drawing.Size(160, 34);
            this.tBxCap.TabIndex = 713;
            // tBxAlLow
            this.tBxAlLow.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxAlLow.MaxLength = 200;
            this.tBxAlLow.Location = new System.Drawing.Point(155, 305);
            this.tBxAlLow.Name = "tBxAlLow";
            this.tBxAlLow.Size = new System.Drawing.Size(150, 34);
            this.tBxAlLow.TabIndex = 714;
            // btnAddNewProd
            this.btnAddNewProd.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAddNewProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddNewProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddNewProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddNewProd.Location = new System.Drawing.Point(400, 97);
            this.btnAddNewProd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddNewProd.Name = "btnAddNewProd";
            this.btnAddNewProd.Size = new System.Drawing.Size(115, 38);
            this.btnAddNewProd.TabIndex = 715;
            this.btnAddNewProd.Text = "제품추가";
            this.btnAddNewProd.UseVisualStyleBackColor = false;
            this.btnAddNewProd.Click += new System.EventHandler(this.btnAddNewProd_Click);
            // tBxPlot
            this.tBxPlot.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxPlot.MaxLength = 200;
            this.tBxPlot.Location = new System.Drawing.Point(155, 15);
            this.tBxPlot.Name = "tBxPlot";
            this.tBxPlot.Size = new System.Drawing.Size(240, 34);
            this.tBxPlot.TabIndex = 716;
            // tBxNewProd
            this.tBxNewProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxNewProd.MaxLength = 200;
            this.tBxNewProd.Location = new System.Drawing.Point(155, 99);
            this.tBxNewProd.Name = "tBxNewProd";
            this.tBxNewProd.Size = new System.Drawing.Size(240, 34);
            this.tBxNewProd.TabIndex = 717;
            // label22
            this.label22.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label22.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label22.Location = new System.Drawing.Point(330, 255);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 34);
            this.label22.TabIndex = 718;
            this.label22.Text = "콘덴서";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // cBxPcbProd
            this.cBxPcbProd.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cBxPcbProd.FormattingEnabled = true;
            this.cBxPcbProd.Location = new System.Drawing.Point(10, 99);
            this.cBxPcbProd.Name = "cBxPcbProd";
            this.cBxPcbProd.Size = new System.Drawing.Size(140, 34);
            this.cBxPcbProd.TabIndex = 719;
            this.cBxPcbProd.Visible = false;
            // tBxFe
            this.tBxFe.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxFe.MaxLength = 200;
            this.tBxFe.Location = new System.Drawing.Point(475, 155);
            this.tBxFe.Name = "tBxFe";
            this.tBxFe.Size = new System.Drawing.Size(160, 34);
            this.tBxFe.TabIndex = 720;
            // tBxMagnet
            this.tBxMagnet.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxMagnet.MaxLength = 200;
            this.tBxMagnet.Location = new System.Drawing.Point(475, 205);
            this.tBxMagnet.Name = "tBxMagnet";
            this.tBxMagnet.Size = new System.Drawing.Size(160, 34);
            this.tBxMagnet.TabIndex = 721;
            // label23
            this.label23.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label23.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label23.Location = new System.Drawing.Point(330, 205);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(140, 34);
            this.label23.TabIndex = 722;
            this.label23.Text = "와류고철";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label125
            this.label125.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label125.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label125.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label125.Location = new System.Drawing.Point(330, 155);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(140, 34);
            this.label125.TabIndex = 723;
            this.label125.Text = "고철";
            this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label24
            this.label24.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label24.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label24.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label24.Location = new System.Drawing.Point(10, 305);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(140, 34);
            this.label24.TabIndex = 724;
            this.label24.Text = "륨저가";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxAlHigh
            this.tBxAlHigh.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxAlHigh.MaxLength = 200;
            this.tBxAlHigh.Location = new System.Drawing.Point(155, 355);
            this.tBxAlHigh.Name = "tBxAlHigh";
            this.tBxAlHigh.Size = new System.Drawing.Size(150, 34);
            this.tBxAlHigh.TabIndex = 725;
            // label64
            this.label64.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label64.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label64.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label64.Location = new System.Drawing.Point(10, 355);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(140, 34);
            this.label64.TabIndex = 726;
            this.label64.Text = "륨고가";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label41
            this.label41.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label41.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label41.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label41.Location = new System.Drawing.Point(10, 255);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(140, 34);
            this.label41.TabIndex = 727;
            this.label41.Text = "12Ø드럼";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBx12pidrum
            this.tBx12pidrum.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBx12pidrum.MaxLength = 200;
            this.tBx12pidrum.Location = new System.Drawing.Point(155, 255);
            this.tBx12pidrum.Name = "tBx12pidrum";
            this.tBx12pidrum.Size = new System.Drawing.Size(150, 34);
            this.tBx12pidrum.TabIndex = 728;
            // tBxZinc
            this.tBxZinc.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxZinc.MaxLength = 200;
            this.tBxZinc.Location = new System.Drawing.Point(475, 305);
            this.tBxZinc.Name = "tBxZinc";
            this.tBxZinc.Size = new System.Drawing.Size(160, 34);
            this.tBxZinc.TabIndex = 729;
            // tBxProdCost
            this.tBxProdCost.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxProdCost.MaxLength = 200;
            this.tBxProdCost.ReadOnly = true;
            this.tBxProdCost.Location = new System.Drawing.Point(155, 420);
            this.tBxProdCost.Name = "tBxProdCost";
            this.tBxProdCost.Size = new System.Drawing.Size(150, 34);
            this.tBxProdCost.TabIndex = 730;
            // btnSaveProducts
            this.btnSaveProducts.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSaveProducts.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveProducts.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSaveProducts.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSaveProducts.Location = new System.Drawing.Point(10, 480);
            this.btnSaveProducts.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveProducts.Name = "btnSaveProducts";
            this.btnSaveProducts.Size = new System.Drawing.Size(200, 90);
            this.btnSaveProducts.TabIndex = 731;
            this.btnSaveProducts.Text = "저장";
            this.btnSaveProducts.UseVisualStyleBackColor = false;
            this.btnSaveProducts.Click += new System.EventHandler(this.btnSaveProducts_Click);
            // btnDelProducts
            this.btnDelProducts.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnDelProducts.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelProducts.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelProducts.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDelProducts.Location = new System.Drawing.Point(434, 480);
            this.btnDelProducts.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelProducts.Name = "btnDelProducts";
            this.btnDelProducts.Size = new System.Drawing.Size(200, 90);
            this.btnDelProducts.TabIndex = 732;
            this.btnDelProducts.Text = "삭제";
            this.btnDelProducts.UseVisualStyleBackColor = false;
            this.btnDelProducts.Click += new System.EventHandler(this.btnDelProducts_Click);
            // btnProductInit
            this.btnProductInit.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnProductInit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProductInit.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnProductInit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnProductInit.Location = new System.Drawing.Point(222, 480);
            this.btnProductInit.Margin = new System.Windows.Forms.Padding(0);
            this.btnProductInit.Name = "btnProductInit";
            this.btnProductInit.Size = new System.Drawing.Size(200, 90);
            this.btnProductInit.TabIndex = 733;
            this.btnProductInit.Text = "초기화";
            this.btnProductInit.UseVisualStyleBackColor = false;
            this.btnProductInit.Click += new System.EventHandler(this.btnProductInit_Click);
            // label60
            this.label60.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label60.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label60.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label60.Location = new System.Drawing.Point(10, 205);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(140, 34);
            this.label60.TabIndex = 734;
            this.label60.Text = "12Ø이하";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label59
            this.label59.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label59.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label59.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label59.Location = new System.Drawing.Point(10, 155);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(140, 34);
            this.label59.TabIndex = 735;
            this.label59.Text = "12Ø이상";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBx12piup
            this.tBx12piup.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBx12piup.MaxLength = 200;
            this.tBx12piup.Location = new System.Drawing.Point(155, 155);
            this.tBx12piup.Name = "tBx12piup";
            this.tBx12piup.Size = new System.Drawing.Size(150, 34);
            this.tBx12piup.TabIndex = 736;
            // tBx12pidown
            this.tBx12pidown.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBx12pidown.MaxLength = 200;
            this.tBx12pidown.Location = new System.Drawing.Point(155, 205);
            this.tBx12pidown.Name = "tBx12pidown";
            this.tBx12pidown.Size = new System.Drawing.Size(150, 34);
            this.tBx12pidown.TabIndex = 737;
            // 라벨발행
            this.라벨발행.Controls.Add(this.label255);
            this.라벨발행.Controls.Add(this.btnBagZ);
            this.라벨발행.Controls.Add(this.tBxBagCategory);
            this.라벨발행.Controls.Add(this.btnBagR);
            this.라벨발행.Controls.Add(this.btnBagC);
            this.라벨발행.Controls.Add(this.btnBagMFe);
            this.라벨발행.Controls.Add(this.btnBagFe);
            this.라벨발행.Controls.Add(this.btnBagAL);
            this.라벨발행.Controls.Add(this.btnBagAH);
            this.라벨발행.Controls.Add(this.btnBag12D);
            this.라벨발행.Controls.Add(this.btnBag12L);
            this.라벨발행.Controls.Add(this.btnBag12H);
            this.라벨발행.Controls.Add(this.label254);
            this.라벨발행.Controls.Add(this.tBxBagProdWeight);
            this.라벨발행.Controls.Add(this.tBxProdDate);
            this.라벨발행.Controls.Add(this.label132);
            this.라벨발행.Controls.Add(this.label133);
            this.라벨발행.Location = new System.Drawing.Point(4, 26);
            this.라벨발행.Name = "라벨발행";
            this.라벨발행.Padding = new System.Windows.Forms.Padding(3);
            this.라벨발행.Size = new System.Drawing.Size(652, 865);
            this.라벨발행.Text = "라벨발행";
            this.라벨발행.UseVisualStyleBackColor = true;
            // label255
            this.label255.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label255.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label255.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label255.Location = new System.Drawing.Point(10, 57);
            this.label255.Name = "label255";
            this.label255.Size = new System.Drawing.Size(140, 34);
            this.label255.TabIndex = 738;
            this.label255.Text = "제품";
            this.label255.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // btnBagZ
            this.btnBagZ.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBagZ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBagZ.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBagZ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBagZ.Location = new System.Drawing.Point(325, 510);
            this.btnBagZ.Margin = new System.Windows.Forms.Padding(0);
            this.btnBagZ.Name = "btnBagZ";
            this.btnBagZ.Size = new System.Drawing.Size(310, 100);
            this.btnBagZ.TabIndex = 739;
            this.btnBagZ.Text = "아연";
            this.btnBagZ.UseVisualStyleBackColor = false;
            this.btnBagZ.Click += new System.EventHandler(this.btnBagZ_Click);
            // tBxBagCategory
            this.tBxBagCategory.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBagCategory.MaxLength = 200;
            this.tBxBagCategory.Location = new System.Drawing.Point(155, 57);
            this.tBxBagCategory.Name = "tBxBagCategory";
            this.tBxBagCategory.Size = new System.Drawing.Size(480, 34);
            this.tBxBagCategory.TabIndex = 740;
            // btnBagR
            this.btnBagR.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBagR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBagR.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBagR.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBagR.Location = new System.Drawing.Point(325, 620);
            this.btnBagR.Margin = new System.Windows.Forms.Padding(0);
            this.btnBagR.Name = "btnBagR";
            this.btnBagR.Size = new System.Drawing.Size(310, 100);
            this.btnBagR.TabIndex = 741;
            this.btnBagR.Text = "재작업";
            this.btnBagR.UseVisualStyleBackColor = false;
            this.btnBagR.Click += new System.EventHandler(this.btnBagR_Click);
            // btnBagC
            this.btnBagC.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBagC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBagC.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBagC.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBagC.Location = new System.Drawing.Point(325, 400);
            this.btnBagC.Margin = new System.Windows.Forms.Padding(0);
            this.btnBagC.Name = "btnBagC";
            this.btnBagC.Size = new System.Drawing.Size(310, 100);
            this.btnBagC.TabIndex = 742;
            this.btnBagC.Text = "콘덴서";
            this.btnBagC.UseVisualStyleBackColor = false;
            this.btnBagC.Click += new System.EventHandler(this.btnBagC_Click);
            // btnBagMFe
            this.btnBagMFe.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBagMFe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBagMFe.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBagMFe.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBagMFe.Location = new System.Drawing.Point(325, 290);
            this.btnBagMFe.Margin = new System.Windows.Forms.Padding(0);
            this.btnBagMFe.Name = "btnBagMFe";
            this.btnBagMFe.Size = new System.Drawing.Size(310, 100);
            this.btnBagMFe.TabIndex = 743;
            this.btnBagMFe.Text = "와류고철";
            this.btnBagMFe.UseVisualStyleBackColor = false;
            this.btnBagMFe.Click += new System.EventHandler(this.btnBagMFe_Click);
            // btnBagFe
            this.btnBagFe.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBagFe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBagFe.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBagFe.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBagFe.Location = new System.Drawing.Point(325, 180);
            this.btnBagFe.Margin = new System.Windows.Forms.Padding(0);
            this.btnBagFe.Name = "btnBagFe";
            this.btnBagFe.Size = new System.Drawing.Size(310, 100);
            this.btnBagFe.TabIndex = 744;
            this.btnBagFe.Text = "고철";
            this.btnBagFe.UseVisualStyleBackColor = false;
            this.btnBagFe.Click += new System.EventHandler(this.btnBagFe_Click);
            // btnBagAL
            this.btnBagAL.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBagAL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBagAL.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBagAL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBagAL.Location = new System.Drawing.Point(10, 510);
            this.btnBagAL.Margin = new System.Windows.Forms.Padding(0);
            this.btnBagAL.Name = "btnBagAL";
            this.btnBagAL.Size = new System.Drawing.Size(310, 100);
            this.btnBagAL.TabIndex = 745;
            this.btnBagAL.Text = "륨저가";
            this.btnBagAL.UseVisualStyleBackColor = false;
            this.btnBagAL.Click += new System.EventHandler(this.btnBagAL_Click);
            // btnBagAH
            this.btnBagAH.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBagAH.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBagAH.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBagAH.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBagAH.Location = new System.Drawing.Point(10, 620);
            this.btnBagAH.Margin = new System.Windows.Forms.Padding(0);
            this.btnBagAH.Name = "btnBagAH";
            this.btnBagAH.Size = new System.Drawing.Size(310, 100);
            this.btnBagAH.TabIndex = 746;
            this.btnBagAH.Text = "륨고가";
            this.btnBagAH.UseVisualStyleBackColor = false;
            this.btnBagAH.Click += new System.EventHandler(this.btnBagAH_Click);
            // btnBag12D
            this.btnBag12D.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBag12D.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBag12D.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBag12D.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBag12D.Location = new System.Drawing.Point(10, 400);
            this.btnBag12D.Margin = new System.Windows.Forms.Padding(0);
            this.btnBag12D.Name = "btnBag12D";
            this.btnBag12D.Size = new System.Drawing.Size(310, 100);
            this.btnBag12D.TabIndex = 747;
            this.btnBag12D.Text = "12Ø드럼";
            this.btnBag12D.UseVisualStyleBackColor = false;
            this.btnBag12D.Click += new System.EventHandler(this.btnBag12D_Click);
            // btnBag12L
            this.btnBag12L.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBag12L.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBag12L.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBag12L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBag12L.Location = new System.Drawing.Point(10, 290);
            this.btnBag12L.Margin = new System.Windows.Forms.Padding(0);
            this.btnBag12L.Name = "btnBag12L";
            this.btnBag12L.Size = new System.Drawing.Size(310, 100);
            this.btnBag12L.TabIndex = 748;
            this.btnBag12L.Text = "12Ø이하";
            this.btnBag12L.UseVisualStyleBackColor = false;
            this.btnBag12L.Click += new System.EventHandler(this.btnBag12L_Click);
            // btnBag12H
            this.btnBag12H.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnBag12H.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBag12H.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBag12H.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBag12H.Location = new System.Drawing.Point(10, 180);
            this.btnBag12H.Margin = new System.Windows.Forms.Padding(0);
            this.btnBag12H.Name = "btnBag12H";
            this.btnBag12H.Size = new System.Drawing.Size(310, 100);
            this.btnBag12H.TabIndex = 749;
            this.btnBag12H.Text = "12Ø이상";
            this.btnBag12H.UseVisualStyleBackColor = false;
            this.btnBag12H.Click += new System.EventHandler(this.btnBag12H_Click);
            // label254
            this.label254.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label254.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label254.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label254.Location = new System.Drawing.Point(10, 99);
            this.label254.Name = "label254";
            this.label254.Size = new System.Drawing.Size(140, 34);
            this.label254.TabIndex = 750;
            this.label254.Text = "계근중량";
            this.label254.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxBagProdWeight
            this.tBxBagProdWeight.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBagProdWeight.MaxLength = 200;
            this.tBxBagProdWeight.Location = new System.Drawing.Point(155, 99);
            this.tBxBagProdWeight.Name = "tBxBagProdWeight";
            this.tBxBagProdWeight.Size = new System.Drawing.Size(240, 34);
            this.tBxBagProdWeight.TabIndex = 751;
            // tBxProdDate
            this.tBxProdDate.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxProdDate.MaxLength = 200;
            this.tBxProdDate.Location = new System.Drawing.Point(155, 15);
            this.tBxProdDate.Name = "tBxProdDate";
            this.tBxProdDate.Size = new System.Drawing.Size(240, 34);
            this.tBxProdDate.TabIndex = 752;
            // label132
            this.label132.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label132.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label132.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label132.Location = new System.Drawing.Point(10, 15);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(140, 34);
            this.label132.TabIndex = 753;
            this.label132.Text = "투입일";
            this.label132.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label133
            this.label133.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label133.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label133.Location = new System.Drawing.Point(10, 141);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(625, 30);
            this.label133.TabIndex = 754;
            this.label133.Text = "* 용기 2Kg을 뺀 중량으로 라벨을 발행합니다.";
            this.label133.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label167
            this.label167.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label167.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label167.ForeColor = System.Drawing.Color.White;
            this.label167.Location = new System.Drawing.Point(1210, 10);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(660, 38);
            this.label167.TabIndex = 755;
            this.label167.Text = "생산량 등록";
            this.label167.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label161
            this.label161.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label161.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label161.ForeColor = System.Drawing.Color.White;
            this.label161.Location = new System.Drawing.Point(400, 10);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(800, 38);
            this.label161.TabIndex = 756;
            this.label161.Text = "투입 내역";
            this.label161.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // btnRegProdSite
            this.btnRegProdSite.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnRegProdSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRegProdSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRegProdSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRegProdSite.Location = new System.Drawing.Point(12, 10);
            this.btnRegProdSite.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegProdSite.Name = "btnRegProdSite";
            this.btnRegProdSite.Size = new System.Drawing.Size(100, 38);
            this.btnRegProdSite.TabIndex = 757;
            this.btnRegProdSite.Text = "인천";
            this.btnRegProdSite.UseVisualStyleBackColor = false;
            this.btnRegProdSite.Click += new System.EventHandler(this.btnRegProdSite_Click);
            // dGvProductDetail
            this.dGvProductDetail.AllowUserToAddRows = false;
            this.dGvProductDetail.AllowUserToDeleteRows = false;
            this.dGvProductDetail.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProductDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProductDetail.RowHeadersWidth = 4;
            this.dGvProductDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProductDetail.Location = new System.Drawing.Point(400, 55);
            this.dGvProductDetail.Name = "dGvProductDetail";
            this.dGvProductDetail.Size = new System.Drawing.Size(800, 420);
            this.dGvProductDetail.TabIndex = 758;
            this.dGvProductDetail.Click += new System.EventHandler(this.dGvProductDetail_Click);
            // label6
            this.label6.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label6.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(117, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(275, 38);
            this.label6.TabIndex = 759;
            this.label6.Text = "생산로트 목록";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dGvProducts
            this.dGvProducts.AllowUserToAddRows = false;
            this.dGvProducts.AllowUserToDeleteRows = false;
            this.dGvProducts.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProducts.RowHeadersWidth = 4;
            this.dGvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProducts.Location = new System.Drawing.Point(12, 55);
            this.dGvProducts.Name = "dGvProducts";
            this.dGvProducts.Size = new System.Drawing.Size(380, 895);
            this.dGvProducts.TabIndex = 760;
            this.dGvProducts.Click += new System.EventHandler(this.dGvProducts_Click);
            this.dGvProducts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGvProducts_KeyDown);
            // 투입등록
            this.투입등록.Controls.Add(this.tBxLotinProd);
            this.투입등록.Controls.Add(this.btnLotinProd);
            this.투입등록.Controls.Add(this.label162);
            this.투입등록.Controls.Add(this.label127);
            this.투입등록.Controls.Add(this.tBxLotinStock);
            this.투입등록.Controls.Add(this.btnLotinSlice);
            this.투입등록.Controls.Add(this.tBxLotinSlice);
            this.투입등록.Controls.Add(this.btnLotinBcr);
            this.투입등록.Controls.Add(this.btnMinusLot);
            this.투입등록.Controls.Add(this.btnCopyLotinHis);
            this.투입등록.Controls.Add(this.label136);
            this.투입등록.Controls.Add(this.btnCancel);
            this.투입등록.Controls.Add(this.label45);
            this.투입등록.Controls.Add(this.dTPLotIn);
            this.투입등록.Controls.Add(this.btnChangeSite);
            this.투입등록.Controls.Add(this.btnInitTest);
            this.투입등록.Controls.Add(this.chkBoxBattery);
            this.투입등록.Controls.Add(this.btnlotIn2);
            this.투입등록.Controls.Add(this.btnlotIn1);
            this.투입등록.Controls.Add(this.btnCreateLot);
            this.투입등록.Controls.Add(this.tBxCurrentPLot);
            this.투입등록.Controls.Add(this.label57);
            this.투입등록.Controls.Add(this.dGvByItems);
            this.투입등록.Controls.Add(this.label5);
            this.투입등록.Controls.Add(this.lblLabelKeyIn);
            this.투입등록.Controls.Add(this.txtboxLabel);
            this.투입등록.Controls.Add(this.btnSup);
            this.투입등록.Controls.Add(this.label3);
            this.투입등록.Controls.Add(this.dGvLotinHis);
            this.투입등록.Controls.Add(this.label2);
            this.투입등록.Controls.Add(this.dGvbyDate);
            this.투입등록.Controls.Add(this.btnLotin3);
            this.투입등록.Controls.Add(this.label1);
            this.투입등록.Controls.Add(this.dGvLotIn);
            this.투입등록.Location = new System.Drawing.Point(4, 22);
            this.투입등록.Name = "투입등록";
            this.투입등록.Padding = new System.Windows.Forms.Padding(3);
            this.투입등록.Size = new System.Drawing.Size(1878, 965);
            this.투입등록.UseVisualStyleBackColor = true;
            // tBxLotinProd
            this.tBxLotinProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxLotinProd.MaxLength = 200;
            this.tBxLotinProd.Location = new System.Drawing.Point(1527, 150);
            this.tBxLotinProd.Name = "tBxLotinProd";
            this.tBxLotinProd.Size = new System.Drawing.Size(270, 36);
            this.tBxLotinProd.TabIndex = 761;
            // btnLotinProd
            this.btnLotinProd.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnLotinProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLotinProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLotinProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnLotinProd.Location = new System.Drawing.Point(1802, 149);
            this.btnLotinProd.Margin = new System.Windows.Forms.Padding(0);
            this.btnLotinProd.Name = "btnLotinProd";
            this.btnLotinProd.Size = new System.Drawing.Size(69, 38);
            this.btnLotinProd.TabIndex = 762;
            this.btnLotinProd.Text = "선택";
            this.btnLotinProd.UseVisualStyleBackColor = false;
            this.btnLotinProd.Click += new System.EventHandler(this.btnLotinProd_Click);
            // label162
            this.label162.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label162.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label162.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label162.Location = new System.Drawing.Point(1392, 150);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(130, 36);
            this.label162.TabIndex = 763;
            this.label162.Text = "반제품";
            this.label162.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label127
            this.label127.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label127.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label127.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label127.Location = new System.Drawing.Point(1392, 196);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(130, 36);
            this.label127.TabIndex = 764;
            this.label127.Text = "마대재고";
            this.label127.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxLotinStock
            this.tBxLotinStock.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxLotinStock.MaxLength = 200;
            this.tBxLotinStock.Location = new System.Drawing.Point(1527, 196);
            this.tBxLotinStock.Name = "tBxLotinStock";
            this.tBxLotinStock.Size = new System.Drawing.Size(150, 36);
            this.tBxLotinStock.TabIndex = 765;
            // btnLotinSlice
            this.btnLotinSlice.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnLotinSlice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLotinSlice.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLotinSlice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnLotinSlice.Location = new System.Drawing.Point(1682, 241);
            this.btnLotinSlice.Margin = new System.Windows.Forms.Padding(0);
            this.btnLotinSlice.Name = "btnLotinSlice";
            this.btnLotinSlice.Size = new System.Drawing.Size(189, 38);
            this.btnLotinSlice.TabIndex = 766;
            this.btnLotinSlice.Text = "부분투입";
            this.btnLotinSlice.UseVisualStyleBackColor = false;
            this.btnLotinSlice.Click += new System.EventHandler(this.btnLotinSlice_Click);
            // tBxLotinSlice
            this.tBxLotinSlice.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxLotinSlice.MaxLength = 200;
            this.tBxLotinSlice.Location = new System.Drawing.Point(1527, 242);
            this.tBxLotinSlice.Name = "tBxLotinSlice";
            this.tBxLotinSlice.Size = new System.Drawing.Size(150, 36);
            this.tBxLotinSlice.TabIndex = 767;
            // btnLotinBcr
            this.btnLotinBcr.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnLotinBcr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLotinBcr.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLotinBcr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnLotinBcr.Location = new System.Drawing.Point(1392, 300);
            this.btnLotinBcr.Margin = new System.Windows.Forms.Padding(0);
            this.btnLotinBcr.Name = "btnLotinBcr";
            this.btnLotinBcr.Size = new System.Drawing.Size(479, 60);
            this.btnLotinBcr.TabIndex = 768;
            this.btnLotinBcr.Text = "바코드 투입";
            this.btnLotinBcr.UseVisualStyleBackColor = false;
            this.btnLotinBcr.Click += new System.EventHandler(this.btnLotinBcr_Click);
            // btnMinusLot
            this.btnMinusLot.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMinusLot.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMinusLot.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMinusLot.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnMinusLot.Location = new System.Drawing.Point(1752, 103);
            this.btnMinusLot.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinusLot.Name = "btnMinusLot";
            this.btnMinusLot.Size = new System.Drawing.Size(55, 38);
            this.btnMinusLot.TabIndex = 769;
            this.btnMinusLot.Text = "-1";
            this.btnMinusLot.UseVisualStyleBackColor = false;
            this.btnMinusLot.Click += new System.EventHandler(this.btnMinusLot_Click);
            // btnCopyLotinHis
            this.btnCopyLotinHis.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCopyLotinHis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyLotinHis.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyLotinHis.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyLotinHis.Location = new System.Drawing.Point(1802, 468);
            this.btnCopyLotinHis.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyLotinHis.Name = "btnCopyLotinHis";
            this.btnCopyLotinHis.Size = new System.Drawing.Size(69, 38);
            this.btnCopyLotinHis.TabIndex = 770;
            this.btnCopyLotinHis.Text = "복사";
            this.btnCopyLotinHis.UseVisualStyleBackColor = false;
            this.btnCopyLotinHis.Click += new System.EventHandler(this.btnCopyLotinHis_Click);
            // label136
            this.label136.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label136.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label136.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label136.Location = new System.Drawing.Point(1392, 242);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(130, 36);
            this.label136.TabIndex = 771;
            this.label136.Text = "투입량";
            this.label136.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // btnCancel
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancel.Location = new System.Drawing.Point(1290, 468);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 38);
            this.btnCancel.TabIndex = 772;
            this.btnCancel.Text = "투입취소";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // label45
            this.label45.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label45.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label45.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label45.Location = new System.Drawing.Point(1392, 58);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(130, 36);
            this.label45.TabIndex = 773;
            this.label45.Text = "투입일";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dTPLotIn
            this.dTPLotIn.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPLotIn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPLotIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPLotIn.Location = new System.Drawing.Point(1527, 58);
            this.dTPLotIn.Name = "dTPLotIn";
            this.dTPLotIn.Size = new System.Drawing.Size(344, 36);
            this.dTPLotIn.TabIndex = 774;
            this.dTPLotIn.ValueChanged += new System.EventHandler(this.dTPLotIn_ValueChanged);
            // btnChangeSite
            this.btnChangeSite.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnChangeSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChangeSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChangeSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnChangeSite.Location = new System.Drawing.Point(1392, 10);
            this.btnChangeSite.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangeSite.Name = "btnChangeSite";
            this.btnChangeSite.Size = new System.Drawing.Size(100, 38);
            this.btnChangeSite.TabIndex = 775;
            this.btnChangeSite.Text = "인천";
            this.btnChangeSite.UseVisualStyleBackColor = false;
            this.btnChangeSite.Click += new System.EventHandler(this.btnChangeSite_Click);
            // btnInitTest
            this.btnInitTest.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnInitTest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInitTest.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnInitTest.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnInitTest.Location = new System.Drawing.Point(1711, 10);
            this.btnInitTest.Margin = new System.Windows.Forms.Padding(0);
            this.btnInitTest.Name = "btnInitTest";
            this.btnInitTest.Size = new System.Drawing.Size(160, 38);
            this.btnInitTest.TabIndex = 776;
            this.btnInitTest.Text = "TEST초기화";
            this.btnInitTest.Visible = false;
            this.btnInitTest.UseVisualStyleBackColor = false;
            this.btnInitTest.Click += new System.EventHandler(this.btnInitTest_Click);
            // chkBoxBattery
            this.chkBoxBattery.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkBoxBattery.Location = new System.Drawing.Point(1502, 14);
            this.chkBoxBattery.Name = "chkBoxBattery";
            this.chkBoxBattery.Size = new System.Drawing.Size(130, 30);
            this.chkBoxBattery.TabIndex = 777;
            this.chkBoxBattery.Text = "2차전지";
            this.chkBoxBattery.UseVisualStyleBackColor = true;
            this.chkBoxBattery.CheckedChanged += new System.EventHandler(this.chkBoxBattery_CheckedChanged);
            // btnlotIn2
            this.btnlotIn2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnlotIn2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnlotIn2.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnlotIn2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnlotIn2.Location = new System.Drawing.Point(1256, 10);
            this.btnlotIn2.Margin = new System.Windows.Forms.Padding(0);
            this.btnlotIn2.Name = "btnlotIn2";
            this.btnlotIn2.Size = new System.Drawing.Size(124, 38);
            this.btnlotIn2.TabIndex = 778;
            this.btnlotIn2.Text = "품목투입";
            this.btnlotIn2.UseVisualStyleBackColor = false;
            this.btnlotIn2.Click += new System.EventHandler(this.btnlotIn2_Click);
            // btnlotIn1
            this.btnlotIn1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnlotIn1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnlotIn1.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnlotIn1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnlotIn1.Location = new System.Drawing.Point(616, 10);
            this.btnlotIn1.Margin = new System.Windows.Forms.Padding(0);
            this.btnlotIn1.Name = "btnlotIn1";
            this.btnlotIn1.Size = new System.Drawing.Size(124, 38);
            this.btnlotIn1.TabIndex = 779;
            this.btnlotIn1.Text = "로트투입";
            this.btnlotIn1.UseVisualStyleBackColor = false;
            this.btnlotIn1.Click += new System.EventHandler(this.btnlotIn1_Click);
            // btnCreateLot
            this.btnCreateLot.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCreateLot.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCreateLot.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCreateLot.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCreateLot.Location = new System.Drawing.Point(1812, 103);
            this.btnCreateLot.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateLot.Name = "btnCreateLot";
            this.btnCreateLot.Size = new System.Drawing.Size(59, 38);
            this.btnCreateLot.TabIndex = 780;
            this.btnCreateLot.Text = "신규";
            this.btnCreateLot.UseVisualStyleBackColor = false;
            this.btnCreateLot.Click += new System.EventHandler(this.btnCreateLot_Click);
            // tBxCurrentPLot
            this.tBxCurrentPLot.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxCurrentPLot.MaxLength = 200;
            this.tBxCurrentPLot.Location = new System.Drawing.Point(1527, 104);
            this.tBxCurrentPLot.Name = "tBxCurrentPLot";
            this.tBxCurrentPLot.Size = new System.Drawing.Size(220, 36);
            this.tBxCurrentPLot.TabIndex = 781;
            // label57
            this.label57.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.label57.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label57.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label57.Location = new System.Drawing.Point(1392, 104);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(130, 36);
            this.label57.TabIndex = 782;
            this.label57.Text = "생산로트";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dGvByItems
            this.dGvByItems.AllowUserToAddRows = false;
            this.dGvByItems.AllowUserToDeleteRows = false;
            this.dGvByItems.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvByItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvByItems.RowHeadersWidth = 4;
            this.dGvByItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvByItems.Location = new System.Drawing.Point(750, 50);
            this.dGvByItems.Name = "dGvByItems";
            this.dGvByItems.Size = new System.Drawing.Size(630, 401);
            this.dGvByItems.TabIndex = 783;
            this.dGvByItems.Click += new System.EventHandler(this.dGvByItems_Click);
            // label5
            this.label5.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            this.label5.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(750, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(174, 38);
            this.label5.TabIndex = 784;
            this.label5.Text = "2.품목별";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lblLabelKeyIn
            this.lblLabelKeyIn.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblLabelKeyIn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblLabelKeyIn.Location = new System.Drawing.Point(440, 468);
            this.lblLabelKeyIn.Name = "lblLabelKeyIn";
            this.lblLabelKeyIn.Size = new System.Drawing.Size(120, 38);
            this.lblLabelKeyIn.TabIndex = 785;
            this.lblLabelKeyIn.Text = "I2025";
            this.lblLabelKeyIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // txtboxLabel
            this.txtboxLabel.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtboxLabel.Location = new System.Drawing.Point(565, 468);
            this.txtboxLabel.Name = "txtboxLabel";
            this.txtboxLabel.Size = new System.Drawing.Size(200, 38);
            this.txtboxLabel.TabIndex = 786;
        }
    }
}
