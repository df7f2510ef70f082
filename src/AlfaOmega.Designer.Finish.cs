/*
 * Finishes the form's designer setup: sets the last customer-tab controls and the form's own
 * properties and events, then ends the deferred initialization and layout of every grid, chart and
 * container.
 */
namespace DORDENOR
{
    public partial class AlfaOmega : System.Windows.Forms.Form
    {
        /// <summary>
        /// Releases the form's components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// EndInit and ResumeLayout here must follow all property settings, so this part runs last.
        /// </summary>
        private void InitializeComponentPart12()
        {
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label52.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label52.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label52.Location = new System.Drawing.Point(1014, 109);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(141, 50);
            this.label52.TabIndex = 459;
            this.label52.Text = "*구분";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label53.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label53.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label53.Location = new System.Drawing.Point(1014, 173);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(141, 50);
            this.label53.TabIndex = 458;
            this.label53.Text = "대표";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxCusBoss
            // 
            this.tBxCusBoss.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxCusBoss.Location = new System.Drawing.Point(1160, 173);
            this.tBxCusBoss.MaxLength = 200;
            this.tBxCusBoss.Name = "tBxCusBoss";
            this.tBxCusBoss.Size = new System.Drawing.Size(537, 50);
            this.tBxCusBoss.TabIndex = 457;
            // 
            // dGvAllCus
            // 
            this.dGvAllCus.AllowUserToAddRows = false;
            this.dGvAllCus.AllowUserToDeleteRows = false;
            this.dGvAllCus.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dGvAllCus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvAllCus.Location = new System.Drawing.Point(14, 45);
            this.dGvAllCus.Name = "dGvAllCus";
            this.dGvAllCus.RowHeadersWidth = 20;
            this.dGvAllCus.RowTemplate.Height = 23;
            this.dGvAllCus.Size = new System.Drawing.Size(931, 910);
            this.dGvAllCus.TabIndex = 456;
            this.dGvAllCus.Click += new System.EventHandler(this.dGvAllCus_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label11.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(14, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(234, 29);
            this.label11.TabIndex = 455;
            this.label11.Text = "매입/매출처정보";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label272
            // 
            this.label272.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label272.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label272.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label272.Location = new System.Drawing.Point(1579, 482);
            this.label272.Name = "label272";
            this.label272.Size = new System.Drawing.Size(90, 39);
            this.label272.TabIndex = 127;
            this.label272.Text = "측면";
            this.label272.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1904, 1011);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AlfaOmega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELVIVIO MES";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListWareHouse_FormClosing);
            this.Load += new System.EventHandler(this.ListWareHouse_Load);
            this.DoubleClick += new System.EventHandler(this.AlfaOmega_DoubleClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AlfaOmega_MouseDoubleClick);
            this.기준정보품목.ResumeLayout(false);
            this.기준정보품목.PerformLayout();
            this.gBxGubun1.ResumeLayout(false);
            this.gBxGubun1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMrtlCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMtrlProduct)).EndInit();
            this.입고예정.ResumeLayout(false);
            this.입고예정.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvInvoiceWeight)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvInvoice)).EndInit();
            this.직출하내역.ResumeLayout(false);
            this.직출하내역.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDirectBatShip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvShipment)).EndInit();
            this.직출하등록.ResumeLayout(false);
            this.직출하등록.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VLCOut1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.제품등록.ResumeLayout(false);
            this.제품등록.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProductBag)).EndInit();
            this.tabCtrlProdLbl.ResumeLayout(false);
            this.라벨미발행.ResumeLayout(false);
            this.라벨미발행.PerformLayout();
            this.라벨발행.ResumeLayout(false);
            this.라벨발행.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProductDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProducts)).EndInit();
            this.투입등록.ResumeLayout(false);
            this.투입등록.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvByItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvLotinHis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvbyDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvLotIn)).EndInit();
            this.입고내역.ResumeLayout(false);
            this.입고내역.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvWarehouse)).EndInit();
            this.입고등록.ResumeLayout(false);
            this.입고등록.PerformLayout();
            this.gBxInGubun.ResumeLayout(false);
            this.gBxInGubun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvInvoiceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VLCInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VLCInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMtrl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.대시보드.ResumeLayout(false);
            this.대시보드.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDashMrtl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDashShip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDashProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartProdMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartProdWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartProdDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDay)).EndInit();
            this.생산현황.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartDailyShipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDailyProdStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptProdRawStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptProdStock2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDirShipB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptShipB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDirShip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptProdStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptShip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRpt)).EndInit();
            this.생산일지.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartDailyProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptProdRaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptCus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDirShip2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptShip2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptProdRawStock2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptLotIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptDayProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRptDate)).EndInit();
            this.차량계근.ResumeLayout(false);
            this.차량계근.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBxWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvWeightCJ)).EndInit();
            this.원자재.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIvtryCus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRmInventory)).EndInit();
            this.제품재고.ResumeLayout(false);
            this.제품재고.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdStock2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdHistory)).EndInit();
            this.혼합구성.ResumeLayout(false);
            this.혼합구성.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMixLotCont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMixLot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvLabelMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvNoLabelMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvNewMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdStockM)).EndInit();
            this.혼합확인.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGvMixLotCont2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMixLot2)).EndInit();
            this.혼합출하.ResumeLayout(false);
            this.혼합출하.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMixLot3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMixShipHis)).EndInit();
            this.제품출하.ResumeLayout(false);
            this.제품출하.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdStock3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvShipmentNonBat)).EndInit();
            this.원자재직출하.ResumeLayout(false);
            this.원자재직출하.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDirSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDirectCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvDirect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvRawMtrlOut)).EndInit();
            this.출하내역.ResumeLayout(false);
            this.출하내역.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartProdStockSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartProdSpecSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdSpecStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvSpecShipSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvShipDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvShipSum)).EndInit();
            this.제품등록2.ResumeLayout(false);
            this.제품등록2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProductB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProductBDetail)).EndInit();
            this.제품재고2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartProdBStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdBStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdBHistory)).EndInit();
            this.제품출하2.ResumeLayout(false);
            this.제품출하2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvBMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGbShipBat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvStockBat)).EndInit();
            this.출하내역2.ResumeLayout(false);
            this.출하내역2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartProdStockBSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartProdSpecBSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvProdSpecBStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvSpecShipBSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvShipBDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGvShipBSum)).EndInit();
            this.품위OQC.ResumeLayout(false);
            this.품위OQC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvOQC)).EndInit();
            this.출하사진.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipList)).EndInit();
            this.기준정보고객.ResumeLayout(false);
            this.기준정보고객.PerformLayout();
            this.gBxCusGubun.ResumeLayout(false);
            this.gBxCusGubun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGvAllCus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialSettingsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
