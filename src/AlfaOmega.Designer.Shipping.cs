/*
 * Sets layout, fonts and event handlers for the mixing and shipping tab controls.
 */
namespace DORDENOR
{
    public partial class AlfaOmega : System.Windows.Forms.Form
    {
        private void InitializeComponentPart9()
        {
            this.tBxTotalMix.Size = new System.Drawing.Size(100, 39);
            this.tBxTotalMix.TabIndex = 490;
            this.textBox3.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBox3.Location = new System.Drawing.Point(798 + 538, 432 + 32);
            this.textBox3.MaxLength = 200;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 39);
            this.textBox3.TabIndex = 489;
            this.textBox3.Visible = false;
            //label245
            this.label245.AutoSize = true;
            this.label245.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label245.Location = new System.Drawing.Point(235, 10);
            this.label245.Name = "label245";
            this.label245.Size = new System.Drawing.Size(244, 24);
            this.label245.TabIndex = 488;
            this.label245.Text = "혼합재고량 더블클릭";
            //
            //label246
            //
            this.label246.AutoSize = true;
            this.label246.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label246.Location = new System.Drawing.Point(798 + 870, 432 + 41);
            this.label246.Name = "label246";
            this.label246.Size = new System.Drawing.Size(110, 24);
            this.label246.TabIndex = 487;
            this.label246.Text = "혼합에서";
            //
            //label247
            //
            this.label247.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label247.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label247.ForeColor = System.Drawing.Color.Transparent;
            this.label247.Location = new System.Drawing.Point(798 + 267, 432 + 32);
            this.label247.Name = "label247";
            this.label247.Size = new System.Drawing.Size(177, 39);
            this.label247.TabIndex = 486;
            this.label247.Text = "혼합준비목록";
            this.label247.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnDeldGvNewMix
            //
            this.btnDeldGvNewMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDeldGvNewMix.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeldGvNewMix.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDeldGvNewMix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDeldGvNewMix.Location = new System.Drawing.Point(798 + 984, 432 + 32);
            this.btnDeldGvNewMix.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDeldGvNewMix.Name = "btnDeldGvNewMix";
            this.btnDeldGvNewMix.Size = new System.Drawing.Size(87, 39);
            this.btnDeldGvNewMix.TabIndex = 485;
            this.btnDeldGvNewMix.Text = "삭제";
            this.btnDeldGvNewMix.UseVisualStyleBackColor = false;
            this.btnDeldGvNewMix.Click += new System.EventHandler(this.btnDeldGvNewMix_Click);
            //
            //dGvNewMix
            //
            this.dGvNewMix.AllowUserToAddRows = false;
            this.dGvNewMix.AllowUserToDeleteRows = false;
            this.dGvNewMix.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvNewMix.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvNewMix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvNewMix.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvNewMix.EnableHeadersVisualStyles = false;
            this.dGvNewMix.Location = new System.Drawing.Point(798 + 267, 432 + 72);
            this.dGvNewMix.Name = "dGvNewMix";
            this.dGvNewMix.RowHeadersWidth = 4;
            this.dGvNewMix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvNewMix.Size = new System.Drawing.Size(806, 403);
            this.dGvNewMix.TabIndex = 484;
            //
            //label248
            //
            this.label248.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label248.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label248.ForeColor = System.Drawing.Color.Transparent;
            this.label248.Location = new System.Drawing.Point(6, 3);
            this.label248.Name = "label248";
            this.label248.Size = new System.Drawing.Size(223, 39);
            this.label248.TabIndex = 483;
            this.label248.Text = "제품재고";
            this.label248.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvProdStockM
            //
            this.dGvProdStockM.AllowUserToAddRows = false;
            this.dGvProdStockM.AllowUserToDeleteRows = false;
            this.dGvProdStockM.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProdStockM.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProdStockM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdStockM.EnableHeadersVisualStyles = false;
            this.dGvProdStockM.Location = new System.Drawing.Point(6, 43);
            this.dGvProdStockM.MultiSelect = false;
            this.dGvProdStockM.Name = "dGvProdStockM";
            this.dGvProdStockM.ReadOnly = true;
            this.dGvProdStockM.RowHeadersWidth = 4;
            this.dGvProdStockM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdStockM.Size = new System.Drawing.Size(1053, 403);
            this.dGvProdStockM.TabIndex = 482;
            this.dGvProdStockM.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvProdStockM_CellDoubleClick);
            //
            //혼합확인
            //
            this.혼합확인.Controls.Add(this.btnChkNoLbl);
            this.혼합확인.Controls.Add(this.btnMixbyBcr);
            this.혼합확인.Controls.Add(this.label260);
            this.혼합확인.Controls.Add(this.dGvMixLotCont2);
            this.혼합확인.Controls.Add(this.label261);
            this.혼합확인.Controls.Add(this.dGvMixLot2);
            this.혼합확인.Controls.Add(this.label252);
            this.혼합확인.Location = new System.Drawing.Point(4, 22);
            this.혼합확인.Name = "혼합확인";
            this.혼합확인.Padding = new System.Windows.Forms.Padding(3);
            this.혼합확인.Size = new System.Drawing.Size(1878, 965);
            this.혼합확인.TabIndex = 31;
            this.혼합확인.Text = "#혼합투입";
            this.혼합확인.UseVisualStyleBackColor = true;
            //
            //btnChkNoLbl
            //
            this.btnChkNoLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnChkNoLbl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChkNoLbl.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChkNoLbl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnChkNoLbl.Location = new System.Drawing.Point(781, 12);
            this.btnChkNoLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnChkNoLbl.Name = "btnChkNoLbl";
            this.btnChkNoLbl.Size = new System.Drawing.Size(207, 39);
            this.btnChkNoLbl.TabIndex = 508;
            this.btnChkNoLbl.Text = "무라벨투입체크";
            this.btnChkNoLbl.UseVisualStyleBackColor = false;
            this.btnChkNoLbl.Click += new System.EventHandler(this.btnChkNoLbl_Click);
            //
            //btnMixbyBcr
            //
            this.btnMixbyBcr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnMixbyBcr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMixbyBcr.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMixbyBcr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnMixbyBcr.Location = new System.Drawing.Point(1049, 12);
            this.btnMixbyBcr.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnMixbyBcr.Name = "btnMixbyBcr";
            this.btnMixbyBcr.Size = new System.Drawing.Size(132, 39);
            this.btnMixbyBcr.TabIndex = 507;
            this.btnMixbyBcr.Text = "BCR투입";
            this.btnMixbyBcr.UseVisualStyleBackColor = false;
            this.btnMixbyBcr.Click += new System.EventHandler(this.btnMixbyBcr_Click);
            //
            //label260
            //
            this.label260.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label260.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label260.ForeColor = System.Drawing.Color.Transparent;
            this.label260.Location = new System.Drawing.Point(421, 12);
            this.label260.Name = "label260";
            this.label260.Size = new System.Drawing.Size(177, 39);
            this.label260.TabIndex = 506;
            this.label260.Text = "혼합구성내용";
            this.label260.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvMixLotCont2
            //
            this.dGvMixLotCont2.AllowUserToAddRows = false;
            this.dGvMixLotCont2.AllowUserToDeleteRows = false;
            this.dGvMixLotCont2.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvMixLotCont2.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvMixLotCont2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMixLotCont2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvMixLotCont2.EnableHeadersVisualStyles = false;
            this.dGvMixLotCont2.Location = new System.Drawing.Point(422, 52);
            this.dGvMixLotCont2.Name = "dGvMixLotCont2";
            this.dGvMixLotCont2.RowHeadersWidth = 4;
            this.dGvMixLotCont2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMixLotCont2.Size = new System.Drawing.Size(759, 897);
            this.dGvMixLotCont2.TabIndex = 505;
            //
            //label261
            //
            this.label261.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label261.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label261.ForeColor = System.Drawing.Color.Transparent;
            this.label261.Location = new System.Drawing.Point(15, 12);
            this.label261.Name = "label261";
            this.label261.Size = new System.Drawing.Size(177, 39);
            this.label261.TabIndex = 504;
            this.label261.Text = "혼합구성로트";
            this.label261.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvMixLot2
            //
            this.dGvMixLot2.AllowUserToAddRows = false;
            this.dGvMixLot2.AllowUserToDeleteRows = false;
            this.dGvMixLot2.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvMixLot2.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvMixLot2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMixLot2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvMixLot2.EnableHeadersVisualStyles = false;
            this.dGvMixLot2.Location = new System.Drawing.Point(16, 52);
            this.dGvMixLot2.Name = "dGvMixLot2";
            this.dGvMixLot2.RowHeadersWidth = 4;
            this.dGvMixLot2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMixLot2.Size = new System.Drawing.Size(400, 897);
            this.dGvMixLot2.TabIndex = 503;
            this.dGvMixLot2.Click += new System.EventHandler(this.dGvMixLot2_Click);
            //
            //label252
            //
            this.label252.BackColor = System.Drawing.Color.White;
            this.label252.Font = new System.Drawing.Font("굴림", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label252.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label252.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label252.Location = new System.Drawing.Point(1221, 52);
            this.label252.Name = "label252";
            this.label252.Size = new System.Drawing.Size(464, 141);
            this.label252.TabIndex = 498;
            this.label252.Text = "개발중....";
            this.label252.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //혼합출하
            //
            this.혼합출하.Controls.Add(this.label269);
            this.혼합출하.Controls.Add(this.dataGridView2);
            this.혼합출하.Controls.Add(this.label268);
            this.혼합출하.Controls.Add(this.dGvMixLot3);
            this.혼합출하.Controls.Add(this.tBxMixShipWeight);
            this.혼합출하.Controls.Add(this.label267);
            this.혼합출하.Controls.Add(this.button7);
            this.혼합출하.Controls.Add(this.button8);
            this.혼합출하.Controls.Add(this.tBxMixLabel);
            this.혼합출하.Controls.Add(this.label263);
            this.혼합출하.Controls.Add(this.tBxMixShipTruck);
            this.혼합출하.Controls.Add(this.label264);
            this.혼합출하.Controls.Add(this.dTPMixShip);
            this.혼합출하.Controls.Add(this.label265);
            this.혼합출하.Controls.Add(this.btnAdddMixSup);
            this.혼합출하.Controls.Add(this.tbxMixShipSup);
            this.혼합출하.Controls.Add(this.btnMixShipSup);
            this.혼합출하.Controls.Add(this.btnRegMixShip);
            this.혼합출하.Controls.Add(this.label266);
            this.혼합출하.Controls.Add(this.dGvMixShipHis);
            this.혼합출하.Controls.Add(this.label253);
            this.혼합출하.Location = new System.Drawing.Point(4, 22);
            this.혼합출하.Name = "혼합출하";
            this.혼합출하.Padding = new System.Windows.Forms.Padding(3);
            this.혼합출하.Size = new System.Drawing.Size(1878, 965);
            this.혼합출하.TabIndex = 32;
            this.혼합출하.Text = "#혼합출하";
            this.혼합출하.UseVisualStyleBackColor = true;
            //
            //label269
            //
            this.label269.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label269.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label269.ForeColor = System.Drawing.Color.Transparent;
            this.label269.Location = new System.Drawing.Point(1380, 6);
            this.label269.Name = "label269";
            this.label269.Size = new System.Drawing.Size(163, 39);
            this.label269.TabIndex = 518;
            this.label269.Text = "제품출하상세";
            this.label269.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dataGridView2
            //
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.Location = new System.Drawing.Point(1380, 46);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 4;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(491, 913);
            this.dataGridView2.TabIndex = 517;
            //
            //label268
            //
            this.label268.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label268.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label268.ForeColor = System.Drawing.Color.Transparent;
            this.label268.Location = new System.Drawing.Point(8, 6);
            this.label268.Name = "label268";
            this.label268.Size = new System.Drawing.Size(177, 39);
            this.label268.TabIndex = 516;
            this.label268.Text = "혼합구성로트";
            this.label268.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvMixLot3
            //
            this.dGvMixLot3.AllowUserToAddRows = false;
            this.dGvMixLot3.AllowUserToDeleteRows = false;
            this.dGvMixLot3.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvMixLot3.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvMixLot3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMixLot3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvMixLot3.EnableHeadersVisualStyles = false;
            this.dGvMixLot3.Location = new System.Drawing.Point(9, 46);
            this.dGvMixLot3.Name = "dGvMixLot3";
            this.dGvMixLot3.RowHeadersWidth = 4;
            this.dGvMixLot3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMixLot3.Size = new System.Drawing.Size(400, 913);
            this.dGvMixLot3.TabIndex = 515;
            //
            //tBxMixShipWeight
            //
            this.tBxMixShipWeight.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxMixShipWeight.Location = new System.Drawing.Point(604, 317);
            this.tBxMixShipWeight.MaxLength = 200;
            this.tBxMixShipWeight.Name = "tBxMixShipWeight";
            this.tBxMixShipWeight.Size = new System.Drawing.Size(251, 50);
            this.tBxMixShipWeight.TabIndex = 514;
            //
            //label267
            //
            this.label267.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label267.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label267.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label267.Location = new System.Drawing.Point(416, 317);
            this.label267.Name = "label267";
            this.label267.Size = new System.Drawing.Size(171, 52);
            this.label267.TabIndex = 513;
            this.label267.Text = "Bag 중량";
            this.label267.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //button7
            //
            this.button7.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button7.Location = new System.Drawing.Point(1757, 5);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(114, 39);
            this.button7.TabIndex = 512;
            this.button7.Text = "Excel";
            this.button7.UseVisualStyleBackColor = true;
            //
            //button8
            //
            this.button8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button8.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button8.Location = new System.Drawing.Point(1606, 5);
            this.button8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(124, 39);
            this.button8.TabIndex = 511;
            this.button8.Text = "출하취소";
            this.button8.UseVisualStyleBackColor = false;
            //
            //tBxMixLabel
            //
            this.tBxMixLabel.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxMixLabel.Location = new System.Drawing.Point(603, 260);
            this.tBxMixLabel.MaxLength = 200;
            this.tBxMixLabel.Name = "tBxMixLabel";
            this.tBxMixLabel.Size = new System.Drawing.Size(251, 50);
            this.tBxMixLabel.TabIndex = 510;
            //
            //label263
            //
            this.label263.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label263.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label263.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label263.Location = new System.Drawing.Point(415, 260);
            this.label263.Name = "label263";
            this.label263.Size = new System.Drawing.Size(171, 52);
            this.label263.TabIndex = 509;
            this.label263.Text = "Bag 라벨";
            this.label263.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //tBxMixShipTruck
            //
            this.tBxMixShipTruck.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxMixShipTruck.Location = new System.Drawing.Point(603, 374);
            this.tBxMixShipTruck.MaxLength = 200;
            this.tBxMixShipTruck.Name = "tBxMixShipTruck";
            this.tBxMixShipTruck.Size = new System.Drawing.Size(251, 50);
            this.tBxMixShipTruck.TabIndex = 508;
            //
            //label264
            //
            this.label264.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label264.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label264.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label264.Location = new System.Drawing.Point(415, 374);
            this.label264.Name = "label264";
            this.label264.Size = new System.Drawing.Size(171, 52);
            this.label264.TabIndex = 507;
            this.label264.Text = "트럭 번호";
            this.label264.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dTPMixShip
            //
            this.dTPMixShip.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPMixShip.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPMixShip.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTPMixShip.Location = new System.Drawing.Point(603, 50);
            this.dTPMixShip.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTPMixShip.Name = "dTPMixShip";
            this.dTPMixShip.Size = new System.Drawing.Size(224, 44);
            this.dTPMixShip.TabIndex = 506;
            //
            //label265
            //
            this.label265.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label265.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label265.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label265.Location = new System.Drawing.Point(415, 46);
            this.label265.Name = "label265";
            this.label265.Size = new System.Drawing.Size(171, 52);
            this.label265.TabIndex = 505;
            this.label265.Text = "출하날짜";
            this.label265.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnAdddMixSup
            //
            this.btnAdddMixSup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAdddMixSup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdddMixSup.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAdddMixSup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAdddMixSup.Location = new System.Drawing.Point(684, 207);
            this.btnAdddMixSup.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnAdddMixSup.Name = "btnAdddMixSup";
            this.btnAdddMixSup.Size = new System.Drawing.Size(172, 42);
            this.btnAdddMixSup.TabIndex = 504;
            this.btnAdddMixSup.Text = "출하처추가";
            this.btnAdddMixSup.UseVisualStyleBackColor = false;
            this.btnAdddMixSup.Click += new System.EventHandler(this.btnAdddMixSup_Click);
            //
            //tbxMixShipSup
            //
            this.tbxMixShipSup.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbxMixShipSup.Location = new System.Drawing.Point(415, 160);
            this.tbxMixShipSup.MaxLength = 200;
            this.tbxMixShipSup.Name = "tbxMixShipSup";
            this.tbxMixShipSup.Size = new System.Drawing.Size(441, 44);
            this.tbxMixShipSup.TabIndex = 503;
            //
            //btnMixShipSup
            //
            this.btnMixShipSup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnMixShipSup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMixShipSup.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMixShipSup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnMixShipSup.Location = new System.Drawing.Point(415, 117);
            this.btnMixShipSup.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnMixShipSup.Name = "btnMixShipSup";
            this.btnMixShipSup.Size = new System.Drawing.Size(172, 40);
            this.btnMixShipSup.TabIndex = 502;
            this.btnMixShipSup.Text = "출하처선택";
            this.btnMixShipSup.UseVisualStyleBackColor = false;
            this.btnMixShipSup.Click += new System.EventHandler(this.btnMixShipSup_Click);
            //
            //btnRegMixShip
            //
            this.btnRegMixShip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRegMixShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRegMixShip.Font = new System.Drawing.Font("굴림", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRegMixShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRegMixShip.Location = new System.Drawing.Point(718, 431);
            this.btnRegMixShip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnRegMixShip.Name = "btnRegMixShip";
            this.btnRegMixShip.Size = new System.Drawing.Size(137, 56);
            this.btnRegMixShip.TabIndex = 501;
            this.btnRegMixShip.Text = "출하";
            this.btnRegMixShip.UseVisualStyleBackColor = false;
            this.btnRegMixShip.Click += new System.EventHandler(this.btnRegMixShip_Click);
            //
            //label266
            //
            this.label266.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label266.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label266.ForeColor = System.Drawing.Color.Transparent;
            this.label266.Location = new System.Drawing.Point(862, 6);
            this.label266.Name = "label266";
            this.label266.Size = new System.Drawing.Size(223, 39);
            this.label266.TabIndex = 500;
            this.label266.Text = "제품출하내역";
            this.label266.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvMixShipHis
            //
            this.dGvMixShipHis.AllowUserToAddRows = false;
            this.dGvMixShipHis.AllowUserToDeleteRows = false;
            this.dGvMixShipHis.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvMixShipHis.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvMixShipHis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMixShipHis.EnableHeadersVisualStyles = false;
            this.dGvMixShipHis.Location = new System.Drawing.Point(862, 46);
            this.dGvMixShipHis.Name = "dGvMixShipHis";
            this.dGvMixShipHis.RowHeadersWidth = 4;
            this.dGvMixShipHis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMixShipHis.Size = new System.Drawing.Size(436, 913);
            this.dGvMixShipHis.TabIndex = 499;
            //
            //label253
            //
            this.label253.BackColor = System.Drawing.Color.White;
            this.label253.Font = new System.Drawing.Font("굴림", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label253.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label253.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label253.Location = new System.Drawing.Point(518, 522);
            this.label253.Name = "label253";
            this.label253.Size = new System.Drawing.Size(319, 82);
            this.label253.TabIndex = 498;
            this.label253.Text = "개발중....";
            this.label253.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //제품출하
            //
            this.제품출하.Controls.Add(this.label66);
            this.제품출하.Controls.Add(this.label65);
            this.제품출하.Controls.Add(this.tBxMixTotal);
            this.제품출하.Controls.Add(this.tBxStockTotal);
            this.제품출하.Controls.Add(this.label69);
            this.제품출하.Controls.Add(this.btnShipExcel);
            this.제품출하.Controls.Add(this.label166);
            this.제품출하.Controls.Add(this.label165);
            this.제품출하.Controls.Add(this.label164);
            this.제품출하.Controls.Add(this.btnCancellShip);
            this.제품출하.Controls.Add(this.label163);
            this.제품출하.Controls.Add(this.tBxLabel);
            this.제품출하.Controls.Add(this.label147);
            this.제품출하.Controls.Add(this.label140);
            this.제품출하.Controls.Add(this.tBxTruck);
            this.제품출하.Controls.Add(this.tBxBagCnt);
            this.제품출하.Controls.Add(this.label129);
            this.제품출하.Controls.Add(this.label128);
            this.제품출하.Controls.Add(this.btnDelProd);
            this.제품출하.Controls.Add(this.dGvMix);
            this.제품출하.Controls.Add(this.label126);
            this.제품출하.Controls.Add(this.dGvProdStock3);
            this.제품출하.Controls.Add(this.dTPShipDate);
            this.제품출하.Controls.Add(this.label87);
            this.제품출하.Controls.Add(this.btnShipSite);
            this.제품출하.Controls.Add(this.btnAddShipCust);
            this.제품출하.Controls.Add(this.tBxShipCustomer);
            this.제품출하.Controls.Add(this.btnOutCust);
            this.제품출하.Controls.Add(this.btnConfirmShip);
            this.제품출하.Controls.Add(this.label84);
            this.제품출하.Controls.Add(this.dGvShipmentNonBat);
            this.제품출하.Location = new System.Drawing.Point(4, 22);
            this.제품출하.Name = "제품출하";
            this.제품출하.Size = new System.Drawing.Size(1878, 965);
            this.제품출하.TabIndex = 21;
            this.제품출하.Text = "#제품출하";
            this.제품출하.UseVisualStyleBackColor = true;
            //
            //label66
            //
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label66.Location = new System.Drawing.Point(1441, 15);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(85, 24);
            this.label66.TabIndex = 481;
            this.label66.Text = "투입합";
            this.label66.Visible = false;
            //
            //label65
            //
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label65.Location = new System.Drawing.Point(1253, 15);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(85, 24);
            this.label65.TabIndex = 480;
            this.label65.Text = "재고합";
            this.label65.Visible = false;
            //
            //tBxMixTotal
            //
            this.tBxMixTotal.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxMixTotal.Location = new System.Drawing.Point(1528, 8);
            this.tBxMixTotal.MaxLength = 200;
            this.tBxMixTotal.Name = "tBxMixTotal";
            this.tBxMixTotal.Size = new System.Drawing.Size(100, 39);
            this.tBxMixTotal.TabIndex = 479;
            this.tBxMixTotal.Visible = false;
            //
            //tBxStockTotal
            //
            this.tBxStockTotal.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxStockTotal.Location = new System.Drawing.Point(1338, 8);
            this.tBxStockTotal.MaxLength = 200;
            this.tBxStockTotal.Name = "tBxStockTotal";
            this.tBxStockTotal.Size = new System.Drawing.Size(100, 39);
            this.tBxStockTotal.TabIndex = 478;
            this.tBxStockTotal.Visible = false;
            //
            //label69
            //
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label69.Location = new System.Drawing.Point(556, 23);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(136, 16);
            this.label69.TabIndex = 477;
            this.label69.Text = "TB_ProductSum";
            this.label69.Visible = false;
            //
            //btnShipExcel
            //
            this.btnShipExcel.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnShipExcel.Location = new System.Drawing.Point(1312, 467);
            this.btnShipExcel.Name = "btnShipExcel";
            this.btnShipExcel.Size = new System.Drawing.Size(114, 39);
            this.btnShipExcel.TabIndex = 476;
            this.btnShipExcel.Text = "Excel";
            this.btnShipExcel.UseVisualStyleBackColor = true;
            this.btnShipExcel.Click += new System.EventHandler(this.btnShipExcel_Click);
            //
            //label166
            //
            this.label166.AutoSize = true;
            this.label166.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label166.Location = new System.Drawing.Point(237, 15);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(244, 24);
            this.label166.TabIndex = 475;
            this.label166.Text = "혼합재고량 더블클릭";
            //
            //label165
            //
            this.label165.AutoSize = true;
            this.label165.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label165.Location = new System.Drawing.Point(1670, 17);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(110, 24);
            this.label165.TabIndex = 474;
            this.label165.Text = "혼합에서";
            //
            //label164
            //
            this.label164.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label164.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label164.ForeColor = System.Drawing.Color.Transparent;
            this.label164.Location = new System.Drawing.Point(1067, 8);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(177, 39);
            this.label164.TabIndex = 473;
            this.label164.Text = "혼합구성목록";
            this.label164.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnCancellShip
            //
            this.btnCancellShip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancellShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancellShip.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancellShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancellShip.Location = new System.Drawing.Point(1166, 467);
            this.btnCancellShip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnCancellShip.Name = "btnCancellShip";
            this.btnCancellShip.Size = new System.Drawing.Size(124, 39);
            this.btnCancellShip.TabIndex = 472;
            this.btnCancellShip.Text = "출하취소";
            this.btnCancellShip.UseVisualStyleBackColor = false;
            this.btnCancellShip.Click += new System.EventHandler(this.btnCancellShip_Click);
            //
            //label163
            //
            this.label163.AutoSize = true;
            this.label163.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label163.Location = new System.Drawing.Point(820, 17);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(110, 24);
            this.label163.TabIndex = 471;
            this.label163.Text = "공장전환";
            //
            //tBxLabel
            //
            this.tBxLabel.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxLabel.Location = new System.Drawing.Point(1619, 722);
            this.tBxLabel.MaxLength = 200;
            this.tBxLabel.Name = "tBxLabel";
            this.tBxLabel.Size = new System.Drawing.Size(251, 50);
            this.tBxLabel.TabIndex = 470;
            //
            //label147
            //
            this.label147.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label147.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label147.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label147.Location = new System.Drawing.Point(1431, 722);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(171, 52);
            this.label147.TabIndex = 469;
            this.label147.Text = "Bag 라벨";
            this.label147.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label140
            //
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(237, 480);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(117, 13);
            this.label140.TabIndex = 468;
            this.label140.Text = "TB_ShipNonBat";
            this.label140.Visible = false;
            //
            //tBxTruck
            //
            this.tBxTruck.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxTruck.Location = new System.Drawing.Point(1619, 836);
            this.tBxTruck.MaxLength = 200;
            this.tBxTruck.Name = "tBxTruck";
            this.tBxTruck.Size = new System.Drawing.Size(251, 50);
            this.tBxTruck.TabIndex = 467;
            //
            //tBxBagCnt
            //
            this.tBxBagCnt.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxBagCnt.Location = new System.Drawing.Point(1619, 779);
            this.tBxBagCnt.MaxLength = 200;
            this.tBxBagCnt.Name = "tBxBagCnt";
            this.tBxBagCnt.Size = new System.Drawing.Size(251, 50);
            this.tBxBagCnt.TabIndex = 466;
            //
            //label129
            //
            this.label129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label129.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label129.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label129.Location = new System.Drawing.Point(1431, 836);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(171, 52);
            this.label129.TabIndex = 465;
            this.label129.Text = "트럭 번호";
            this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label128
            //
            this.label128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label128.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label128.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label128.Location = new System.Drawing.Point(1431, 779);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(171, 52);
            this.label128.TabIndex = 464;
            this.label128.Text = "Bag 수량";
            this.label128.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnDelProd
            //
            this.btnDelProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDelProd.Location = new System.Drawing.Point(1784, 8);
            this.btnDelProd.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDelProd.Name = "btnDelProd";
            this.btnDelProd.Size = new System.Drawing.Size(87, 39);
            this.btnDelProd.TabIndex = 463;
            this.btnDelProd.Text = "삭제";
            this.btnDelProd.UseVisualStyleBackColor = false;
            this.btnDelProd.Click += new System.EventHandler(this.btnDelProd_Click);
            //
            //dGvMix
            //
            this.dGvMix.AllowUserToAddRows = false;
            this.dGvMix.AllowUserToDeleteRows = false;
            this.dGvMix.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvMix.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvMix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMix.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvMix.EnableHeadersVisualStyles = false;
            this.dGvMix.Location = new System.Drawing.Point(1067, 48);
            this.dGvMix.Name = "dGvMix";
            this.dGvMix.RowHeadersWidth = 4;
            this.dGvMix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMix.Size = new System.Drawing.Size(806, 403);
            this.dGvMix.TabIndex = 462;
            this.dGvMix.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dGvMix_CellStateChanged);
            this.dGvMix.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvMix_CellValueChanged);
            this.dGvMix.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGvMix_EditingControlShowing);
            this.dGvMix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGvMix_KeyDown);
            this.dGvMix.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dGvMix_PreviewKeyDown);
            //
            //label126
            //
            this.label126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label126.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label126.ForeColor = System.Drawing.Color.Transparent;
            this.label126.Location = new System.Drawing.Point(8, 8);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(223, 39);
            this.label126.TabIndex = 130;
            this.label126.Text = "제품재고";
            this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvProdStock3
            //
            this.dGvProdStock3.AllowUserToAddRows = false;
            this.dGvProdStock3.AllowUserToDeleteRows = false;
            this.dGvProdStock3.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvProdStock3.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvProdStock3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdStock3.EnableHeadersVisualStyles = false;
            this.dGvProdStock3.Location = new System.Drawing.Point(8, 48);
            this.dGvProdStock3.MultiSelect = false;
            this.dGvProdStock3.Name = "dGvProdStock3";
            this.dGvProdStock3.ReadOnly = true;
            this.dGvProdStock3.RowHeadersWidth = 4;
            this.dGvProdStock3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdStock3.Size = new System.Drawing.Size(1053, 403);
            this.dGvProdStock3.TabIndex = 129;
            this.dGvProdStock3.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGvProdStock3_CellDoubleClick);
            //
            //dTPShipDate
            //
            this.dTPShipDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPShipDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPShipDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTPShipDate.Location = new System.Drawing.Point(1619, 512);
            this.dTPShipDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dTPShipDate.Name = "dTPShipDate";
            this.dTPShipDate.Size = new System.Drawing.Size(224, 44);
            this.dTPShipDate.TabIndex = 128;
            //
            //label87
            //
            this.label87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label87.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label87.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label87.Location = new System.Drawing.Point(1431, 508);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(171, 52);
            this.label87.TabIndex = 127;
            this.label87.Text = "출하날짜";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnShipSite
            //
            this.btnShipSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnShipSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShipSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnShipSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnShipSite.Location = new System.Drawing.Point(934, 8);
            this.btnShipSite.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnShipSite.Name = "btnShipSite";
            this.btnShipSite.Size = new System.Drawing.Size(124, 39);
            this.btnShipSite.TabIndex = 126;
            this.btnShipSite.Text = "인천";
            this.btnShipSite.UseVisualStyleBackColor = false;
            this.btnShipSite.Click += new System.EventHandler(this.btnShipSite_Click);
            //
            //btnAddShipCust
            //
            this.btnAddShipCust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddShipCust.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddShipCust.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddShipCust.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddShipCust.Location = new System.Drawing.Point(1700, 669);
            this.btnAddShipCust.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnAddShipCust.Name = "btnAddShipCust";
            this.btnAddShipCust.Size = new System.Drawing.Size(172, 42);
            this.btnAddShipCust.TabIndex = 125;
            this.btnAddShipCust.Text = "출하처추가";
            this.btnAddShipCust.UseVisualStyleBackColor = false;
            this.btnAddShipCust.Click += new System.EventHandler(this.btnAddShipCust_Click);
            //
            //tBxShipCustomer
            //
            this.tBxShipCustomer.Font = new System.Drawing.Font("굴림", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxShipCustomer.Location = new System.Drawing.Point(1431, 622);
            this.tBxShipCustomer.MaxLength = 200;
            this.tBxShipCustomer.Name = "tBxShipCustomer";
            this.tBxShipCustomer.Size = new System.Drawing.Size(441, 44);
            this.tBxShipCustomer.TabIndex = 124;
            //
            //btnOutCust
            //
            this.btnOutCust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOutCust.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOutCust.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOutCust.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnOutCust.Location = new System.Drawing.Point(1431, 579);
            this.btnOutCust.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnOutCust.Name = "btnOutCust";
            this.btnOutCust.Size = new System.Drawing.Size(172, 40);
            this.btnOutCust.TabIndex = 123;
            this.btnOutCust.Text = "출하처선택";
            this.btnOutCust.UseVisualStyleBackColor = false;
            this.btnOutCust.Click += new System.EventHandler(this.btnOutCust_Click);
            //
            //btnConfirmShip
            //
            this.btnConfirmShip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnConfirmShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConfirmShip.Font = new System.Drawing.Font("굴림", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConfirmShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnConfirmShip.Location = new System.Drawing.Point(1734, 893);
            this.btnConfirmShip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnConfirmShip.Name = "btnConfirmShip";
            this.btnConfirmShip.Size = new System.Drawing.Size(137, 56);
            this.btnConfirmShip.TabIndex = 122;
            this.btnConfirmShip.Text = "출하";
            this.btnConfirmShip.UseVisualStyleBackColor = false;
            this.btnConfirmShip.Click += new System.EventHandler(this.btnConfirmShip_Click);
            //
            //label84
            //
            this.label84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label84.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label84.ForeColor = System.Drawing.Color.Transparent;
            this.label84.Location = new System.Drawing.Point(8, 466);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(223, 39);
            this.label84.TabIndex = 59;
            this.label84.Text = "제품출하내역";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //dGvShipmentNonBat
            //
            this.dGvShipmentNonBat.AllowUserToAddRows = false;
            this.dGvShipmentNonBat.AllowUserToDeleteRows = false;
            this.dGvShipmentNonBat.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvShipmentNonBat.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvShipmentNonBat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvShipmentNonBat.EnableHeadersVisualStyles = false;
            this.dGvShipmentNonBat.Location = new System.Drawing.Point(8, 508);
            this.dGvShipmentNonBat.Name = "dGvShipmentNonBat";
            this.dGvShipmentNonBat.RowHeadersWidth = 4;
            this.dGvShipmentNonBat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvShipmentNonBat.Size = new System.Drawing.Size(1418, 441);
            this.dGvShipmentNonBat.TabIndex = 58;
            this.dGvShipmentNonBat.Click += new System.EventHandler(this.dGvShipmentNonBat_Click);
            //
            //원자재직출하
            //
            this.원자재직출하.Controls.Add(this.btnBcrDirectShip);
            this.원자재직출하.Controls.Add(this.btnViewInvoice);
            this.원자재직출하.Controls.Add(this.dGvDirSum);
            this.원자재직출하.Controls.Add(this.label219);
            this.원자재직출하.Controls.Add(this.btnDirAllCarrier);
            this.원자재직출하.Controls.Add(this.btnDirCarrier);
            this.원자재직출하.Controls.Add(this.label116);
            this.원자재직출하.Controls.Add(this.dTpDate);
            this.원자재직출하.Controls.Add(this.btnAddDirectCus);
            this.원자재직출하.Controls.Add(this.tBxDirectCus);
            this.원자재직출하.Controls.Add(this.btnDirectCus);
            this.원자재직출하.Controls.Add(this.btnConfirmDirect);
            this.원자재직출하.Controls.Add(this.btnDirectSite);
            this.원자재직출하.Controls.Add(this.button24);
            this.원자재직출하.Controls.Add(this.label113);
            this.원자재직출하.Controls.Add(this.btnSearchDate);
            this.원자재직출하.Controls.Add(this.label114);
            this.원자재직출하.Controls.Add(this.dTpDirect2);
            this.원자재직출하.Controls.Add(this.dTpDirect1);
            this.원자재직출하.Controls.Add(this.label115);
            this.원자재직출하.Controls.Add(this.dGvDirectCarrier);
            this.원자재직출하.Controls.Add(this.dGvDirect);
            this.원자재직출하.Controls.Add(this.btnCancelDirShip);
            this.원자재직출하.Controls.Add(this.label56);
            this.원자재직출하.Controls.Add(this.dGvRawMtrlOut);
            this.원자재직출하.Location = new System.Drawing.Point(4, 22);
            this.원자재직출하.Name = "원자재직출하";
            this.원자재직출하.Padding = new System.Windows.Forms.Padding(3);
            this.원자재직출하.Size = new System.Drawing.Size(1878, 965);
            this.원자재직출하.TabIndex = 16;
            this.원자재직출하.Text = "#직출하";
            this.원자재직출하.UseVisualStyleBackColor = true;
            //
            //btnBcrDirectShip
            //
            this.btnBcrDirectShip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnBcrDirectShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBcrDirectShip.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBcrDirectShip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnBcrDirectShip.Location = new System.Drawing.Point(1311, 10);
            this.btnBcrDirectShip.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnBcrDirectShip.Name = "btnBcrDirectShip";
            this.btnBcrDirectShip.Size = new System.Drawing.Size(132, 32);
            this.btnBcrDirectShip.TabIndex = 485;
            this.btnBcrDirectShip.Text = "BCR출하";
            this.btnBcrDirectShip.UseVisualStyleBackColor = false;
            this.btnBcrDirectShip.Click += new System.EventHandler(this.btnBcrDirectShip_Click);
            //
            //btnViewInvoice
            //
            this.btnViewInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnViewInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnViewInvoice.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnViewInvoice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnViewInvoice.Location = new System.Drawing.Point(1686, 471);
            this.btnViewInvoice.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnViewInvoice.Name = "btnViewInvoice";
            this.btnViewInvoice.Size = new System.Drawing.Size(185, 37);
            this.btnViewInvoice.TabIndex = 135;
            this.btnViewInvoice.Text = "인보이스 조회";
            this.btnViewInvoice.UseVisualStyleBackColor = false;
            this.btnViewInvoice.Click += new System.EventHandler(this.btnViewInvoice_Click);
            //
            //dGvDirSum
            //
            this.dGvDirSum.AllowUserToAddRows = false;
            this.dGvDirSum.AllowUserToDeleteRows = false;
            this.dGvDirSum.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvDirSum.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.LightCyan,
                Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Highlight,
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dGvDirSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvDirSum.EnableHeadersVisualStyles = false;
            this.dGvDirSum.Location = new System.Drawing.Point(1283, 509);
            this.dGvDirSum.Name = "dGvDirSum";
            this.dGvDirSum.RowHeadersWidth = 4;
            this.dGvDirSum.RowTemplate.Height = 23;
            this.dGvDirSum.Size = new System.Drawing.Size(588, 443);
            this.dGvDirSum.TabIndex = 134;
            //
            //label219
            //
            this.label219.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label219.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label219.ForeColor = System.Drawing.Color.Transparent;
            this.label219.Location = new System.Drawing.Point(1283, 470);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(148, 38);
            this.label219.TabIndex = 133;
            this.label219.Text = "직출하요약";
        }
    }
}
