namespace DORDENOR
{
    public partial class AlfaOmega : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the rest of 입고등록, the main tabControl with its pages, 대시보드 and the head
        /// of 생산현황 (its tail, from dGvDirShip's TabIndex on, is in Part7).
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.btnChangeCar.TabIndex = 98;
            this.btnChangeCar.Text = "차량교체";
            this.btnChangeCar.UseVisualStyleBackColor = false;
            this.btnChangeCar.Click += new System.EventHandler(this.btnChangeCar_Click);
            //
            // cbStorage
            //
            this.cbStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStorage.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbStorage.FormattingEnabled = true;
            this.cbStorage.Items.AddRange(new object[] { "" });
            this.cbStorage.Location = new System.Drawing.Point(1576, 503);
            this.cbStorage.Name = "cbStorage";
            this.cbStorage.Size = new System.Drawing.Size(290, 45);
            this.cbStorage.TabIndex = 97;
            this.cbStorage.Visible = false;
            //
            // btnAddItem
            //
            this.btnAddItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddItem.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddItem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddItem.Location = new System.Drawing.Point(1759, 169);
            this.btnAddItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(107, 44);
            this.btnAddItem.TabIndex = 96;
            this.btnAddItem.Text = "추가";
            this.btnAddItem.UseVisualStyleBackColor = false;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            //
            // btnAddSupplier
            //
            this.btnAddSupplier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddSupplier.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddSupplier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddSupplier.Location = new System.Drawing.Point(1759, 113);
            this.btnAddSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddSupplier.Name = "btnAddSupplier";
            this.btnAddSupplier.Size = new System.Drawing.Size(107, 50);
            this.btnAddSupplier.TabIndex = 95;
            this.btnAddSupplier.Text = "추가";
            this.btnAddSupplier.UseVisualStyleBackColor = false;
            this.btnAddSupplier.Click += new System.EventHandler(this.btnAddSupplier_Click);
            //
            // label38
            //
            this.label38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label38.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label38.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label38.Location = new System.Drawing.Point(960, 329);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(229, 53);
            this.label38.TabIndex = 94;
            this.label38.Text = "* 중량";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // VLCInput
            //
            this.VLCInput.BackColor = System.Drawing.Color.Black;
            this.VLCInput.Location = new System.Drawing.Point(955, 675);
            this.VLCInput.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.VLCInput.Name = "VLCInput";
            this.VLCInput.Size = new System.Drawing.Size(453, 287);
            this.VLCInput.Spu = -1;
            this.VLCInput.TabIndex = 93;
            this.VLCInput.Text = "VLC";
            this.VLCInput.VlcMediaplayerOptions = null;
            //
            // btnWeightSave
            //
            this.btnWeightSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnWeightSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWeightSave.Font = new System.Drawing.Font("굴림", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnWeightSave.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnWeightSave.Location = new System.Drawing.Point(1432, 400);
            this.btnWeightSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnWeightSave.Name = "btnWeightSave";
            this.btnWeightSave.Size = new System.Drawing.Size(236, 98);
            this.btnWeightSave.TabIndex = 92;
            this.btnWeightSave.Text = "저장/발행";
            this.btnWeightSave.UseVisualStyleBackColor = false;
            this.btnWeightSave.Click += new System.EventHandler(this.btnWeightSave_Click);
            //
            // dGvMtrl
            //
            this.dGvMtrl.AllowUserToAddRows = false;
            this.dGvMtrl.AllowUserToDeleteRows = false;
            this.dGvMtrl.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvMtrl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGvMtrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMtrl.EnableHeadersVisualStyles = false;
            this.dGvMtrl.Location = new System.Drawing.Point(12, 55);
            this.dGvMtrl.Name = "dGvMtrl";
            this.dGvMtrl.RowHeadersWidth = 4;
            this.dGvMtrl.RowTemplate.Height = 23;
            this.dGvMtrl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMtrl.Size = new System.Drawing.Size(936, 500);
            this.dGvMtrl.TabIndex = 90;
            this.dGvMtrl.Click += new System.EventHandler(this.dGvMtrl_Click);
            //
            // label37
            //
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label37.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label37.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label37.Location = new System.Drawing.Point(960, 387);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(229, 53);
            this.label37.TabIndex = 89;
            this.label37.Text = "차감중량";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label34
            //
            this.label34.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label34.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label34.Location = new System.Drawing.Point(1426, 329);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(44, 53);
            this.label34.TabIndex = 88;
            this.label34.Text = "Kg";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnItem
            //
            this.btnItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnItem.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnItem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnItem.Location = new System.Drawing.Point(960, 169);
            this.btnItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(229, 44);
            this.btnItem.TabIndex = 87;
            this.btnItem.Text = "* 품목";
            this.btnItem.UseVisualStyleBackColor = false;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            //
            // btnSupplier
            //
            this.btnSupplier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSupplier.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSupplier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSupplier.Location = new System.Drawing.Point(960, 113);
            this.btnSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(229, 50);
            this.btnSupplier.TabIndex = 86;
            this.btnSupplier.Text = "* 매입처";
            this.btnSupplier.UseVisualStyleBackColor = false;
            this.btnSupplier.Click += new System.EventHandler(this.btnSupplier_Click);
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.입고예정);
            this.tabControl.Controls.Add(this.입고등록);
            this.tabControl.Controls.Add(this.입고내역);
            this.tabControl.Controls.Add(this.원자재);
            this.tabControl.Controls.Add(this.원자재직출하);
            this.tabControl.Controls.Add(this.투입등록);
            this.tabControl.Controls.Add(this.제품등록);
            this.tabControl.Controls.Add(this.제품재고);
            this.tabControl.Controls.Add(this.혼합구성);
            this.tabControl.Controls.Add(this.혼합확인);
            this.tabControl.Controls.Add(this.혼합출하);
            this.tabControl.Controls.Add(this.제품출하);
            this.tabControl.Controls.Add(this.출하내역);
            this.tabControl.Controls.Add(this.제품등록2);
            this.tabControl.Controls.Add(this.제품재고2);
            this.tabControl.Controls.Add(this.제품출하2);
            this.tabControl.Controls.Add(this.출하내역2);
            this.tabControl.Controls.Add(this.직출하등록);
            this.tabControl.Controls.Add(this.직출하내역);
            this.tabControl.Controls.Add(this.품위OQC);
            this.tabControl.Controls.Add(this.출하사진);
            this.tabControl.Controls.Add(this.차량계근);
            this.tabControl.Controls.Add(this.생산현황);
            this.tabControl.Controls.Add(this.생산일지);
            this.tabControl.Controls.Add(this.대시보드);
            this.tabControl.Controls.Add(this.기준정보품목);
            this.tabControl.Controls.Add(this.기준정보고객);
            this.tabControl.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabControl.Location = new System.Drawing.Point(9, 10);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1886, 991);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            this.tabControl.Enter += new System.EventHandler(this.tabControl_Enter);
            this.tabControl.Leave += new System.EventHandler(this.tabControl_Leave);
            this.tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseDown);
            //
            // The pages whose own designer code sets no page properties. Their controls are
            // added in Parts 3, 4, 10 and 11; the two nested 제품등록 pages belong to tabCtrlProdLbl.
            //
            this.투입등록.Location = new System.Drawing.Point(4, 22);
            this.투입등록.Name = "투입등록";
            this.투입등록.Size = new System.Drawing.Size(1878, 965);
            this.투입등록.TabIndex = 6;
            this.투입등록.Text = "#투입등록";
            this.투입등록.UseVisualStyleBackColor = true;
            this.제품등록.Location = new System.Drawing.Point(4, 22);
            this.제품등록.Name = "제품등록";
            this.제품등록.Size = new System.Drawing.Size(1878, 965);
            this.제품등록.TabIndex = 8;
            this.제품등록.Text = "#제품등록";
            this.제품등록.UseVisualStyleBackColor = true;
            this.라벨미발행.Name = "라벨미발행";
            this.라벨미발행.Text = "라벨미발행";
            this.라벨미발행.UseVisualStyleBackColor = true;
            this.라벨발행.Name = "라벨발행";
            this.라벨발행.Text = "라벨발행";
            this.라벨발행.UseVisualStyleBackColor = true;
            this.출하내역.Location = new System.Drawing.Point(4, 22);
            this.출하내역.Name = "출하내역";
            this.출하내역.Size = new System.Drawing.Size(1878, 965);
            this.출하내역.TabIndex = 18;
            this.출하내역.Text = "출하내역";
            this.출하내역.UseVisualStyleBackColor = true;
            this.제품등록2.Location = new System.Drawing.Point(4, 22);
            this.제품등록2.Name = "제품등록2";
            this.제품등록2.Size = new System.Drawing.Size(1878, 965);
            this.제품등록2.TabIndex = 19;
            this.제품등록2.Text = "*제품등록";
            this.제품등록2.UseVisualStyleBackColor = true;
            this.제품재고2.Location = new System.Drawing.Point(4, 22);
            this.제품재고2.Name = "제품재고2";
            this.제품재고2.Size = new System.Drawing.Size(1878, 965);
            this.제품재고2.TabIndex = 20;
            this.제품재고2.Text = "*제품재고";
            this.제품재고2.UseVisualStyleBackColor = true;
            this.제품출하2.Location = new System.Drawing.Point(4, 22);
            this.제품출하2.Name = "제품출하2";
            this.제품출하2.Size = new System.Drawing.Size(1878, 965);
            this.제품출하2.TabIndex = 22;
            this.제품출하2.Text = "*제품출하";
            this.제품출하2.UseVisualStyleBackColor = true;
            this.출하내역2.Location = new System.Drawing.Point(4, 22);
            this.출하내역2.Name = "출하내역2";
            this.출하내역2.Size = new System.Drawing.Size(1878, 965);
            this.출하내역2.TabIndex = 23;
            this.출하내역2.Text = "*출하내역";
            this.출하내역2.UseVisualStyleBackColor = true;
            this.직출하등록.Location = new System.Drawing.Point(4, 22);
            this.직출하등록.Name = "직출하등록";
            this.직출하등록.Size = new System.Drawing.Size(1878, 965);
            this.직출하등록.TabIndex = 9;
            this.직출하등록.Text = "*직출하";
            this.직출하등록.UseVisualStyleBackColor = true;
            this.직출하내역.Location = new System.Drawing.Point(4, 22);
            this.직출하내역.Name = "직출하내역";
            this.직출하내역.Size = new System.Drawing.Size(1878, 965);
            this.직출하내역.TabIndex = 10;
            this.직출하내역.Text = "직출하내역";
            this.직출하내역.UseVisualStyleBackColor = true;
            this.품위OQC.Location = new System.Drawing.Point(4, 22);
            this.품위OQC.Name = "품위OQC";
            this.품위OQC.Size = new System.Drawing.Size(1878, 965);
            this.품위OQC.TabIndex = 24;
            this.품위OQC.Text = "*품위";
            this.품위OQC.UseVisualStyleBackColor = true;
            this.출하사진.Location = new System.Drawing.Point(4, 22);
            this.출하사진.Name = "출하사진";
            this.출하사진.Size = new System.Drawing.Size(1878, 965);
            this.출하사진.TabIndex = 26;
            this.출하사진.Text = "*출하사진";
            this.출하사진.UseVisualStyleBackColor = true;
            this.기준정보고객.Location = new System.Drawing.Point(4, 22);
            this.기준정보고객.Name = "기준정보고객";
            this.기준정보고객.Size = new System.Drawing.Size(1878, 965);
            this.기준정보고객.TabIndex = 13;
            this.기준정보고객.Text = "고객";
            this.기준정보고객.UseVisualStyleBackColor = true;
            //
            // 대시보드
            //
            this.대시보드.Controls.Add(this.label220);
            this.대시보드.Controls.Add(this.btnCopyTblShip);
            this.대시보드.Controls.Add(this.btnCopyTblSpec);
            this.대시보드.Controls.Add(this.btnCopyTblMtrl);
            this.대시보드.Controls.Add(this.label173);
            this.대시보드.Controls.Add(this.dGvDashMrtl);
            this.대시보드.Controls.Add(this.label172);
            this.대시보드.Controls.Add(this.dGvDashShip);
            this.대시보드.Controls.Add(this.label171);
            this.대시보드.Controls.Add(this.dGvDashProd);
            this.대시보드.Controls.Add(this.label168);
            this.대시보드.Controls.Add(this.chartProdMonth);
            this.대시보드.Controls.Add(this.chartProdWeek);
            this.대시보드.Controls.Add(this.chartProdDay);
            this.대시보드.Controls.Add(this.chartMonth);
            this.대시보드.Controls.Add(this.chartWeek);
            this.대시보드.Controls.Add(this.button14);
            this.대시보드.Controls.Add(this.button12);
            this.대시보드.Controls.Add(this.button11);
            this.대시보드.Controls.Add(this.button10);
            this.대시보드.Controls.Add(this.button9);
            this.대시보드.Controls.Add(this.chartDay);
            this.대시보드.Controls.Add(this.btnBoard);
            this.대시보드.Location = new System.Drawing.Point(4, 22);
            this.대시보드.Name = "대시보드";
            this.대시보드.Size = new System.Drawing.Size(1878, 965);
            this.대시보드.TabIndex = 0;
            this.대시보드.Text = "대시보드";
            this.대시보드.UseVisualStyleBackColor = true;
            //
            // label220
            //
            this.label220.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label220.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label220.ForeColor = System.Drawing.Color.White;
            this.label220.Location = new System.Drawing.Point(110, 10);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(200, 26);
            this.label220.TabIndex = 22;
            this.label220.Text = "입고 추이";
            this.label220.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnCopyTblShip
            //
            this.btnCopyTblShip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopyTblShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyTblShip.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyTblShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyTblShip.Location = new System.Drawing.Point(565, 644);
            this.btnCopyTblShip.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyTblShip.Name = "btnCopyTblShip";
            this.btnCopyTblShip.Size = new System.Drawing.Size(58, 24);
            this.btnCopyTblShip.TabIndex = 21;
            this.btnCopyTblShip.Text = "복사";
            this.btnCopyTblShip.UseVisualStyleBackColor = false;
            this.btnCopyTblShip.Click += new System.EventHandler(this.btnCopyTblShip_Click);
            //
            // btnCopyTblSpec
            //
            this.btnCopyTblSpec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopyTblSpec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyTblSpec.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyTblSpec.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyTblSpec.Location = new System.Drawing.Point(1188, 644);
            this.btnCopyTblSpec.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyTblSpec.Name = "btnCopyTblSpec";
            this.btnCopyTblSpec.Size = new System.Drawing.Size(58, 24);
            this.btnCopyTblSpec.TabIndex = 20;
            this.btnCopyTblSpec.Text = "복사";
            this.btnCopyTblSpec.UseVisualStyleBackColor = false;
            this.btnCopyTblSpec.Click += new System.EventHandler(this.btnCopyTblSpec_Click);
            //
            // btnCopyTblMtrl (no handler exists for it, so it stays hidden)
            //
            this.btnCopyTblMtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopyTblMtrl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyTblMtrl.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyTblMtrl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyTblMtrl.Location = new System.Drawing.Point(1811, 644);
            this.btnCopyTblMtrl.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyTblMtrl.Name = "btnCopyTblMtrl";
            this.btnCopyTblMtrl.Size = new System.Drawing.Size(58, 24);
            this.btnCopyTblMtrl.TabIndex = 19;
            this.btnCopyTblMtrl.Text = "복사";
            this.btnCopyTblMtrl.UseVisualStyleBackColor = false;
            this.btnCopyTblMtrl.Visible = false;
            //
            // label173
            //
            this.label173.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label173.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label173.ForeColor = System.Drawing.Color.White;
            this.label173.Location = new System.Drawing.Point(1254, 644);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(200, 24);
            this.label173.TabIndex = 18;
            this.label173.Text = "원자재 재고";
            this.label173.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // dGvDashMrtl
            //
            this.dGvDashMrtl.AllowUserToAddRows = false;
            this.dGvDashMrtl.AllowUserToDeleteRows = false;
            this.dGvDashMrtl.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvDashMrtl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dGvDashMrtl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDashMrtl.EnableHeadersVisualStyles = false;
            this.dGvDashMrtl.Location = new System.Drawing.Point(1254, 670);
            this.dGvDashMrtl.Name = "dGvDashMrtl";
            this.dGvDashMrtl.ReadOnly = true;
            this.dGvDashMrtl.RowHeadersWidth = 4;
            this.dGvDashMrtl.Size = new System.Drawing.Size(615, 288);
            this.dGvDashMrtl.TabIndex = 17;
            //
            // label172
            //
            this.label172.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label172.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label172.ForeColor = System.Drawing.Color.White;
            this.label172.Location = new System.Drawing.Point(8, 644);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(200, 24);
            this.label172.TabIndex = 16;
            this.label172.Text = "스펙별 출하";
            this.label172.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // dGvDashShip
            //
            this.dGvDashShip.AllowUserToAddRows = false;
            this.dGvDashShip.AllowUserToDeleteRows = false;
            this.dGvDashShip.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvDashShip.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dGvDashShip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDashShip.EnableHeadersVisualStyles = false;
            this.dGvDashShip.Location = new System.Drawing.Point(8, 670);
            this.dGvDashShip.Name = "dGvDashShip";
            this.dGvDashShip.ReadOnly = true;
            this.dGvDashShip.RowHeadersWidth = 4;
            this.dGvDashShip.Size = new System.Drawing.Size(615, 288);
            this.dGvDashShip.TabIndex = 15;
            //
            // label171
            //
            this.label171.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label171.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label171.ForeColor = System.Drawing.Color.White;
            this.label171.Location = new System.Drawing.Point(631, 644);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(200, 24);
            this.label171.TabIndex = 14;
            this.label171.Text = "스펙별 제품재고";
            this.label171.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // dGvDashProd
            //
            this.dGvDashProd.AllowUserToAddRows = false;
            this.dGvDashProd.AllowUserToDeleteRows = false;
            this.dGvDashProd.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvDashProd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dGvDashProd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDashProd.EnableHeadersVisualStyles = false;
            this.dGvDashProd.Location = new System.Drawing.Point(631, 670);
            this.dGvDashProd.Name = "dGvDashProd";
            this.dGvDashProd.ReadOnly = true;
            this.dGvDashProd.RowHeadersWidth = 4;
            this.dGvDashProd.Size = new System.Drawing.Size(615, 288);
            this.dGvDashProd.TabIndex = 13;
            //
            // label168
            //
            this.label168.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label168.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label168.ForeColor = System.Drawing.Color.White;
            this.label168.Location = new System.Drawing.Point(8, 330);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(250, 24);
            this.label168.TabIndex = 12;
            this.label168.Text = "투입/생산/출하 추이";
            this.label168.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // chartProdMonth
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            chartArea1.Name = "ChartArea1";
            this.chartProdMonth.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartProdMonth.Legends.Add(legend1);
            this.chartProdMonth.Location = new System.Drawing.Point(1254, 356);
            this.chartProdMonth.Name = "chartProdMonth";
            this.chartProdMonth.Size = new System.Drawing.Size(615, 280);
            this.chartProdMonth.TabIndex = 11;
            this.chartProdMonth.Text = "chartProdMonth";
            this.chartProdMonth.Click += new System.EventHandler(this.chartProdMonth_Click);
            //
            // chartProdWeek
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            chartArea2.Name = "ChartArea1";
            this.chartProdWeek.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chartProdWeek.Legends.Add(legend2);
            this.chartProdWeek.Location = new System.Drawing.Point(631, 356);
            this.chartProdWeek.Name = "chartProdWeek";
            this.chartProdWeek.Size = new System.Drawing.Size(615, 280);
            this.chartProdWeek.TabIndex = 10;
            this.chartProdWeek.Text = "chartProdWeek";
            this.chartProdWeek.Click += new System.EventHandler(this.chartProdWeek_Click);
            //
            // chartProdDay
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            chartArea3.Name = "ChartArea1";
            this.chartProdDay.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chartProdDay.Legends.Add(legend3);
            this.chartProdDay.Location = new System.Drawing.Point(8, 356);
            this.chartProdDay.Name = "chartProdDay";
            this.chartProdDay.Size = new System.Drawing.Size(615, 280);
            this.chartProdDay.TabIndex = 9;
            this.chartProdDay.Text = "chartProdDay";
            this.chartProdDay.Click += new System.EventHandler(this.chartProdDay_Click);
            //
            // chartMonth
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            chartArea4.Name = "ChartArea1";
            this.chartMonth.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.chartMonth.Legends.Add(legend4);
            this.chartMonth.Location = new System.Drawing.Point(1254, 42);
            this.chartMonth.Name = "chartMonth";
            this.chartMonth.Size = new System.Drawing.Size(615, 280);
            this.chartMonth.TabIndex = 8;
            this.chartMonth.Text = "chartMonth";
            //
            // chartWeek
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            chartArea5.Name = "ChartArea1";
            this.chartWeek.ChartAreas.Add(chartArea5);
            legend5.Name = "Legend1";
            this.chartWeek.Legends.Add(legend5);
            this.chartWeek.Location = new System.Drawing.Point(631, 42);
            this.chartWeek.Name = "chartWeek";
            this.chartWeek.Size = new System.Drawing.Size(615, 280);
            this.chartWeek.TabIndex = 7;
            this.chartWeek.Text = "chartWeek";
            //
            // button14 and button12: no handler exists for them, so they stay hidden
            //
            this.button14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button14.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button14.Location = new System.Drawing.Point(1811, 12);
            this.button14.Margin = new System.Windows.Forms.Padding(0);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(58, 24);
            this.button14.TabIndex = 6;
            this.button14.Text = "복사";
            this.button14.UseVisualStyleBackColor = false;
            this.button14.Visible = false;
            this.button12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button12.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button12.Location = new System.Drawing.Point(1188, 12);
            this.button12.Margin = new System.Windows.Forms.Padding(0);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(58, 24);
            this.button12.TabIndex = 5;
            this.button12.Text = "복사";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Visible = false;
            //
            // button11 (copies chartProdMonth)
            //
            this.button11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button11.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button11.Location = new System.Drawing.Point(1811, 330);
            this.button11.Margin = new System.Windows.Forms.Padding(0);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(58, 24);
            this.button11.TabIndex = 4;
            this.button11.Text = "복사";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.btnCopyChartMLPS_Click);
            //
            // button10 (copies chartProdWeek)
            //
            this.button10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button10.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button10.Location = new System.Drawing.Point(1188, 330);
            this.button10.Margin = new System.Windows.Forms.Padding(0);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(58, 24);
            this.button10.TabIndex = 3;
            this.button10.Text = "복사";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.btnCopyChartWLPS_Click);
            //
            // button9 (copies chartProdDay)
            //
            this.button9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button9.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button9.Location = new System.Drawing.Point(565, 330);
            this.button9.Margin = new System.Windows.Forms.Padding(0);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(58, 24);
            this.button9.TabIndex = 2;
            this.button9.Text = "복사";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.btnCopyChartLPS_Click);
            //
            // chartDay
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            chartArea6.Name = "ChartArea1";
            this.chartDay.ChartAreas.Add(chartArea6);
            legend6.Name = "Legend1";
            this.chartDay.Legends.Add(legend6);
            this.chartDay.Location = new System.Drawing.Point(8, 42);
            this.chartDay.Name = "chartDay";
            this.chartDay.Size = new System.Drawing.Size(615, 280);
            this.chartDay.TabIndex = 1;
            this.chartDay.Text = "chartDay";
            //
            // btnBoard (the site button; button7_Click cycles the site and reloads the board)
            //
            this.btnBoard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnBoard.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBoard.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBoard.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBoard.Location = new System.Drawing.Point(8, 8);
            this.btnBoard.Margin = new System.Windows.Forms.Padding(0);
            this.btnBoard.Name = "btnBoard";
            this.btnBoard.Size = new System.Drawing.Size(90, 30);
            this.btnBoard.TabIndex = 0;
            this.btnBoard.Text = "인천";
            this.btnBoard.UseVisualStyleBackColor = false;
            this.btnBoard.Click += new System.EventHandler(this.button7_Click);
            //
            // 생산현황
            //
            this.생산현황.Controls.Add(this.panel1);
            this.생산현황.Controls.Add(this.label93);
            this.생산현황.Controls.Add(this.dGvRpt);
            this.생산현황.Location = new System.Drawing.Point(4, 22);
            this.생산현황.Name = "생산현황";
            this.생산현황.Size = new System.Drawing.Size(1878, 965);
            this.생산현황.TabIndex = 27;
            this.생산현황.Text = "생산현황";
            this.생산현황.UseVisualStyleBackColor = true;
            //
            // panel1
            //
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label241);
            this.panel1.Controls.Add(this.btnCopyDailyMtrlStock);
            this.panel1.Controls.Add(this.chartDailyShipment);
            this.panel1.Controls.Add(this.label144);
            this.panel1.Controls.Add(this.label151);
            this.panel1.Controls.Add(this.chartDailyProdStock);
            this.panel1.Controls.Add(this.label143);
            this.panel1.Controls.Add(this.btnCopyPDDailyPS);
            this.panel1.Controls.Add(this.dGvRptProdRawStock);
            this.panel1.Controls.Add(this.label142);
            this.panel1.Controls.Add(this.label100);
            this.panel1.Controls.Add(this.label141);
            this.panel1.Controls.Add(this.label139);
            this.panel1.Controls.Add(this.label137);
            this.panel1.Controls.Add(this.label119);
            this.panel1.Controls.Add(this.label156);
            this.panel1.Controls.Add(this.dGvRptProdStock2);
            this.panel1.Controls.Add(this.dGvDirShipB);
            this.panel1.Controls.Add(this.dGvRptShipB);
            this.panel1.Controls.Add(this.label120);
            this.panel1.Controls.Add(this.btnDayProd);
            this.panel1.Controls.Add(this.label102);
            this.panel1.Controls.Add(this.btnWeekProd);
            this.panel1.Controls.Add(this.label117);
            this.panel1.Controls.Add(this.btnSaveToWord);
            this.panel1.Controls.Add(this.btnProdDaily);
            this.panel1.Controls.Add(this.dGvDirShip);
            this.panel1.Controls.Add(this.label96);
            this.panel1.Controls.Add(this.dGvRptProd);
            this.panel1.Controls.Add(this.label98);
            this.panel1.Controls.Add(this.dGvRptProdStock);
            this.panel1.Controls.Add(this.dGvRptShip);
            this.panel1.Controls.Add(this.label99);
            this.panel1.Location = new System.Drawing.Point(164, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1711, 939);
            this.panel1.TabIndex = 178;
            //
            // label241
            //
            this.label241.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label241.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label241.ForeColor = System.Drawing.Color.White;
            this.label241.Location = new System.Drawing.Point(15, 330);
            this.label241.Name = "label241";
            this.label241.Size = new System.Drawing.Size(169, 24);
            this.label241.TabIndex = 175;
            this.label241.Text = "원자재 재고";
            this.label241.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnCopyDailyMtrlStock
            //
            this.btnCopyDailyMtrlStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopyDailyMtrlStock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyDailyMtrlStock.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyDailyMtrlStock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyDailyMtrlStock.Location = new System.Drawing.Point(1057, 330);
            this.btnCopyDailyMtrlStock.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyDailyMtrlStock.Name = "btnCopyDailyMtrlStock";
            this.btnCopyDailyMtrlStock.Size = new System.Drawing.Size(58, 24);
            this.btnCopyDailyMtrlStock.TabIndex = 174;
            this.btnCopyDailyMtrlStock.Text = "복사";
            this.btnCopyDailyMtrlStock.UseVisualStyleBackColor = false;
            this.btnCopyDailyMtrlStock.Click += new System.EventHandler(this.btnCopyDailyMtrlStock_Click);
            //
            // chartDailyShipment
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            chartArea7.Name = "ChartArea1";
            this.chartDailyShipment.ChartAreas.Add(chartArea7);
            legend7.Name = "Legend1";
            this.chartDailyShipment.Legends.Add(legend7);
            this.chartDailyShipment.Location = new System.Drawing.Point(1130, 330);
            this.chartDailyShipment.Name = "chartDailyShipment";
            this.chartDailyShipment.Size = new System.Drawing.Size(560, 270);
            this.chartDailyShipment.TabIndex = 173;
            this.chartDailyShipment.Text = "chartDailyShipment";
            title7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title7.Name = "Title1";
            title7.Text = "제품스펙별 : 출하량";
            this.chartDailyShipment.Titles.Add(title7);
            //
            // label144, label151 (source tables, hidden)
            //
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(1130, 605);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(117, 13);
            this.label144.TabIndex = 172;
            this.label144.Text = "TB_ShipNonBat";
            this.label144.Visible = false;
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(1130, 318);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(117, 13);
            this.label151.TabIndex = 171;
            this.label151.Text = "TB_ProductSum";
            this.label151.Visible = false;
            //
            // chartDailyProdStock
            //
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
            chartArea8.Name = "ChartArea1";
            this.chartDailyProdStock.ChartAreas.Add(chartArea8);
            legend8.Name = "Legend1";
            this.chartDailyProdStock.Legends.Add(legend8);
            this.chartDailyProdStock.Location = new System.Drawing.Point(1130, 45);
            this.chartDailyProdStock.Name = "chartDailyProdStock";
            this.chartDailyProdStock.Size = new System.Drawing.Size(560, 270);
            this.chartDailyProdStock.TabIndex = 170;
            this.chartDailyProdStock.Text = "chartDailyProdStock";
            title8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title8.Name = "Title1";
            title8.Text = "제품스펙별 : 재고량";
            this.chartDailyProdStock.Titles.Add(title8);
            //
            // label143
            //
            this.label143.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label143.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label143.ForeColor = System.Drawing.Color.White;
            this.label143.Location = new System.Drawing.Point(15, 45);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(169, 24);
            this.label143.TabIndex = 169;
            this.label143.Text = "제품재고";
            this.label143.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnCopyPDDailyPS
            //
            this.btnCopyPDDailyPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopyPDDailyPS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyPDDailyPS.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyPDDailyPS.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyPDDailyPS.Location = new System.Drawing.Point(1057, 45);
            this.btnCopyPDDailyPS.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyPDDailyPS.Name = "btnCopyPDDailyPS";
            this.btnCopyPDDailyPS.Size = new System.Drawing.Size(58, 24);
            this.btnCopyPDDailyPS.TabIndex = 168;
            this.btnCopyPDDailyPS.Text = "복사";
            this.btnCopyPDDailyPS.UseVisualStyleBackColor = false;
            this.btnCopyPDDailyPS.Click += new System.EventHandler(this.btnCopyPDDailyPS_Click);
            //
            // dGvRptProdRawStock
            //
            this.dGvRptProdRawStock.AllowUserToAddRows = false;
            this.dGvRptProdRawStock.AllowUserToDeleteRows = false;
            this.dGvRptProdRawStock.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvRptProdRawStock.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvRptProdRawStock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dGvRptProdRawStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRptProdRawStock.EnableHeadersVisualStyles = false;
            this.dGvRptProdRawStock.Location = new System.Drawing.Point(15, 355);
            this.dGvRptProdRawStock.Name = "dGvRptProdRawStock";
            this.dGvRptProdRawStock.RowHeadersWidth = 4;
            this.dGvRptProdRawStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvRptProdRawStock.Size = new System.Drawing.Size(1100, 245);
            this.dGvRptProdRawStock.TabIndex = 167;
            //
            // label142, label100 (source tables, hidden)
            //
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(200, 336);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(82, 13);
            this.label142.TabIndex = 166;
            this.label142.Text = "TB_Weight";
            this.label142.Visible = false;
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(200, 51);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(117, 13);
            this.label100.TabIndex = 165;
            this.label100.Text = "TB_ProductSum";
            this.label100.Visible = false;
            //
            // label141
            //
            this.label141.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label141.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label141.ForeColor = System.Drawing.Color.White;
            this.label141.Location = new System.Drawing.Point(15, 615);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(169, 24);
            this.label141.TabIndex = 164;
            this.label141.Text = "출하(배터리)";
            this.label141.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label139
            //
            this.label139.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label139.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label139.ForeColor = System.Drawing.Color.White;
            this.label139.Location = new System.Drawing.Point(870, 615);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(169, 24);
            this.label139.TabIndex = 163;
            this.label139.Text = "직출하(배터리)";
            this.label139.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label137, label119, label156 (source tables, hidden)
            //
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(200, 621);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(82, 13);
            this.label137.TabIndex = 162;
            this.label137.Text = "TB_ShipBat";
            this.label137.Visible = false;
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(1055, 621);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(96, 13);
            this.label119.TabIndex = 161;
            this.label119.Text = "TB_Shipment";
            this.label119.Visible = false;
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(880, 580);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(82, 13);
            this.label156.TabIndex = 159;
            this.label156.Text = "TB_Weight";
            this.label156.Visible = false;
            //
            // dGvRptProdStock2
            //
            this.dGvRptProdStock2.AllowUserToAddRows = false;
            this.dGvRptProdStock2.AllowUserToDeleteRows = false;
            this.dGvRptProdStock2.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvRptProdStock2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvRptProdStock2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dGvRptProdStock2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRptProdStock2.EnableHeadersVisualStyles = false;
            this.dGvRptProdStock2.Location = new System.Drawing.Point(15, 70);
            this.dGvRptProdStock2.Name = "dGvRptProdStock2";
            this.dGvRptProdStock2.RowHeadersWidth = 4;
            this.dGvRptProdStock2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvRptProdStock2.Size = new System.Drawing.Size(1100, 245);
            this.dGvRptProdStock2.TabIndex = 158;
            //
            // dGvDirShipB
            //
            this.dGvDirShipB.AllowUserToAddRows = false;
            this.dGvDirShipB.AllowUserToDeleteRows = false;
            this.dGvDirShipB.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvDirShipB.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dGvDirShipB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDirShipB.EnableHeadersVisualStyles = false;
            this.dGvDirShipB.Location = new System.Drawing.Point(870, 640);
            this.dGvDirShipB.Name = "dGvDirShipB";
            this.dGvDirShipB.RowHeadersWidth = 4;
            this.dGvDirShipB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvDirShipB.Size = new System.Drawing.Size(820, 285);
            this.dGvDirShipB.TabIndex = 157;
            //
            // dGvRptShipB
            //
            this.dGvRptShipB.AllowUserToAddRows = false;
            this.dGvRptShipB.AllowUserToDeleteRows = false;
            this.dGvRptShipB.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvRptShipB.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dGvRptShipB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRptShipB.EnableHeadersVisualStyles = false;
            this.dGvRptShipB.Location = new System.Drawing.Point(15, 640);
            this.dGvRptShipB.Name = "dGvRptShipB";
            this.dGvRptShipB.RowHeadersWidth = 4;
            this.dGvRptShipB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvRptShipB.Size = new System.Drawing.Size(840, 285);
            this.dGvRptShipB.TabIndex = 156;
            //
            // label120 (heading of the hidden dGvDirShip, hidden with it)
            //
            this.label120.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label120.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label120.ForeColor = System.Drawing.Color.White;
            this.label120.Location = new System.Drawing.Point(880, 556);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(150, 24);
            this.label120.TabIndex = 155;
            this.label120.Text = "직출하(비가공)";
            this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label120.Visible = false;
            //
            // btnDayProd
            //
            this.btnDayProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDayProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDayProd.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDayProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDayProd.Location = new System.Drawing.Point(110, 9);
            this.btnDayProd.Margin = new System.Windows.Forms.Padding(0);
            this.btnDayProd.Name = "btnDayProd";
            this.btnDayProd.Size = new System.Drawing.Size(83, 26);
            this.btnDayProd.TabIndex = 154;
            this.btnDayProd.Text = "일일";
            this.btnDayProd.UseVisualStyleBackColor = false;
            this.btnDayProd.Click += new System.EventHandler(this.btnDayProd_Click);
            //
            // label102
            //
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label102.Location = new System.Drawing.Point(310, 14);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(520, 16);
            this.label102.TabIndex = 153;
            this.label102.Text = "* 왼쪽 생산일자 목록을 클릭하면 해당 일(주)의 현황을 볼 수 있습니다.";
            //
            // btnWeekProd
            //
            this.btnWeekProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnWeekProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWeekProd.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnWeekProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnWeekProd.Location = new System.Drawing.Point(205, 9);
            this.btnWeekProd.Margin = new System.Windows.Forms.Padding(0);
            this.btnWeekProd.Name = "btnWeekProd";
            this.btnWeekProd.Size = new System.Drawing.Size(83, 26);
            this.btnWeekProd.TabIndex = 152;
            this.btnWeekProd.Text = "주간";
            this.btnWeekProd.UseVisualStyleBackColor = false;
            this.btnWeekProd.Click += new System.EventHandler(this.btnWeekProd_Click);
            //
            // label117 (source table, hidden)
            //
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(1300, 14);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(89, 13);
            this.label117.TabIndex = 151;
            this.label117.Text = "TB_LotinHis";
            this.label117.Visible = false;
            //
            // btnSaveToWord (btnWord_Click writes the Word report)
            //
            this.btnSaveToWord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSaveToWord.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveToWord.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSaveToWord.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSaveToWord.Location = new System.Drawing.Point(1554, 9);
            this.btnSaveToWord.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveToWord.Name = "btnSaveToWord";
            this.btnSaveToWord.Size = new System.Drawing.Size(136, 26);
            this.btnSaveToWord.TabIndex = 150;
            this.btnSaveToWord.Text = "저장(MS Word)";
            this.btnSaveToWord.UseVisualStyleBackColor = false;
            this.btnSaveToWord.Click += new System.EventHandler(this.btnWord_Click);
            //
            // btnProdDaily (the site button)
            //
            this.btnProdDaily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnProdDaily.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProdDaily.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnProdDaily.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnProdDaily.Location = new System.Drawing.Point(15, 9);
            this.btnProdDaily.Margin = new System.Windows.Forms.Padding(0);
            this.btnProdDaily.Name = "btnProdDaily";
            this.btnProdDaily.Size = new System.Drawing.Size(83, 26);
            this.btnProdDaily.TabIndex = 149;
            this.btnProdDaily.Text = "인천";
            this.btnProdDaily.UseVisualStyleBackColor = false;
            this.btnProdDaily.Click += new System.EventHandler(this.btnProdDaily_Click);
            //
            // dGvDirShip (hidden; used by the Word report)
            //
            this.dGvDirShip.AllowUserToAddRows = false;
            this.dGvDirShip.AllowUserToDeleteRows = false;
            this.dGvDirShip.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvDirShip.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dGvDirShip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDirShip.EnableHeadersVisualStyles = false;
            this.dGvDirShip.Location = new System.Drawing.Point(880, 580);
            this.dGvDirShip.Name = "dGvDirShip";
            this.dGvDirShip.RowHeadersWidth = 4;
            this.dGvDirShip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvDirShip.Size = new System.Drawing.Size(150, 12);
        }
    }
}
