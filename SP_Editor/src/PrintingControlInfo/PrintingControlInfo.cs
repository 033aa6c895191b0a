/*
 * Turns page and print settings into the values the printer needs, and holds the printer's status
 * words and the progress of a job. PrintInfo0 is built once from a PGDatas and a PTDatas. It first
 * fills its PageInfo with page size in dots, column count, buffer size, print offset and dots per
 * line. It then uses that buffer size to count 504-byte frames and the 520-frame buffer loads the
 * job takes, and last works out the margin and overlap width. PRT_FLAG and PRINTER_FLAG decode
 * fixed-position, low-byte-first fields from a status reply, and PrintingControl is a set of job
 * progress fields that Clone can copy.
 */
using System;
using System.Collections;
using System.Drawing;

using PageSetup;
using PrintSetup;

using MyGraphics;

namespace PrintingControlInfo{
	//打印控制信息类
	public class PrintInfo0 {
		/// <summary>
		/// 最大帧数
		/// </summary>
		public const int MAX_FRAME_CNT=520;	
		/// <summary>
		/// 帧的大小
		/// </summary>
		public const int FRAME_SIZE=512;
		/// <summary>
		///每帧的列数
		/// </summary>
		public const int COLUMN_COUNT_PER_FRAME=6;
		/// <summary>
		/// 每帧传送的数据大小（512-6-2）
		/// </summary>
		public const int FRAME_DATA_SIZE=504;

		/// <summary>
		/// 页面信息
		/// </summary>
		private PageInfo _pgInfo=new PageInfo();

		int _nFrameCnt;						//帧数
		int _nPagesCount;					//量产时总打印页数
		int _nBufNeeded;					//打印需要的缓冲区次数
		/// <summary>
		/// Both values are in dots and are set only by CalculateMarginSpace.
		/// </summary>
		ushort _nMargin;					//左上或右下边距
		ushort _nSpace;						//搭接时的搭接宽度

		/// <summary>
		/// 取页面设置信息
		/// </summary>
		public PageInfo PageInfo{
			get{
				return _pgInfo;
			}
		}
		/// <summary>
		/// 帧数
		/// </summary>
		public int FrameCount{
			get{
				return _nFrameCnt;
			}
		}

		/// <summary>
		/// 要打印的页码列表
		/// </summary>
		ArrayList _aPageIndexs=new ArrayList();
		/// <summary>
		/// 取打印页码
		/// </summary>
		public ArrayList PageIndexs{
			get{
				return _aPageIndexs;
			}
		}
		/// <summary>
		/// 取量产打印页数
		/// </summary>
		public int PagesCount{
			get{
				return _nPagesCount;
			}
		}
		/// <summary>
		/// 取打印需要的缓冲区次数
		/// </summary>
		public int BufNeeded{
			get{
				return _nBufNeeded;
			}
		}

		/// <summary>
		/// 取左上或右下边距
		/// </summary>
		public ushort Margin{
			get{
				return _nMargin;
			}
		}
		/// <summary>
		/// 取联数搭接时的搭接宽度
		/// </summary>
		public ushort Space{
			get {return _nSpace;}
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="pgSetup">页面设置</param>
		/// <param name="ptSetup">打印设置</param>
		public PrintInfo0(PGDatas pgSetup,PTDatas ptSetup){
			// CalculatePrintInfo reads _pgInfo.BufferSize, so CalculatePageInfo must run before
			// it; CalculateMarginSpace reads only the page setup.
			CalculatePageInfo(pgSetup);
			CalculatePrintInfo(ptSetup);
			CalculateMarginSpace(pgSetup);
		}

		/// <summary>
		/// 计算边距及搭接
		/// </summary>
		/// <param name="pgSetup"></param>
		private void CalculateMarginSpace(PGDatas pgSetup){
			// Continuous label material skips all hole and margin logic and returns the fixed values 12
			// and 24; every other path ends with _nSpace set to 0.
			if(pgSetup.MaterialType==MaterialTypes.ContinuumLabel){
				_nMargin = 12;
				_nSpace = 24;
				return ;
			}		//连续带
			
			//联单开始
			if(pgSetup.SubPageCount==1){	//单联
				// Millimetres become dots by multiplying by 11.8. The margin subtracts 0.5 before
				// the truncating cast, so 5 mm gives 58.5 and then 58, and 0 mm gives -0.5, which
				// truncates to 0.
				if(pgSetup.PageDirection==true){//横向
					//左边距
					_nMargin=(ushort)(pgSetup.PageMargin.fLeft*11.8f-0.5f);
				}else{	//竖向
					//上边距
					_nMargin=(ushort)(pgSetup.PageMargin.fTop*11.8f-0.5f);
				}
				// The hole or edge width is added only when its layout is on the side the margin
				// is measured from, and only with the matching style: Single goes with the one-side
				// layouts, Double with the two-side layouts. The width rounds to nearest, so 6 mm
				// gives 70.8 + 0.5 = 71.3 and then 71.
				ushort nHole=0;
				if(pgSetup.HasHoleOrSpace==true){	//有打孔或留边
					if(pgSetup.HoleStyle==HoleStyles.Single){ //按个数
						if(pgSetup.PageDirection==true&&
							pgSetup.HoleLayout==HoleLayouts.Left){//右中
							nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
						}else if(pgSetup.PageDirection==false&&
							pgSetup.HoleLayout==HoleLayouts.Top){//上中
							nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
						}
					}else if(pgSetup.HoleStyle==HoleStyles.Double){//按距离
						if(pgSetup.PageDirection==true&&
							pgSetup.HoleLayout==HoleLayouts.LeftRight){//用户指定
							nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
						}else if(pgSetup.PageDirection==false&&
							pgSetup.HoleLayout==HoleLayouts.TopBottom){//用户指定
							nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
						}
					}
					_nMargin+=nHole;
				}else{	//无打孔或留边
					// With no hole or edge, a one-part margin gets one extra dot, so 58 becomes
					// 59; the multi-part branches have no such step.
					_nMargin++;
				}
			}else{	//多联单
				// The two-part landscape case is chosen when the page from GetPageSizeInMM is at
				// most 80 mm high and at most 57 mm high without its top and bottom margins. The
				// same test appears in CalculatePageInfo and GetAdjustValue, so all three must
				// change together.
				SizeF tSize = pgSetup.GetPageSizeInMM();
				float tfHeight=tSize.Height;
				float tfVMargin = pgSetup.PageMargin.fTop+pgSetup.PageMargin.fBottom;
				if (pgSetup.PageDirection == true && 
					pgSetup.SubPageCount == 2 &&
					tfHeight <= 80f &&
					tfHeight - tfVMargin <= 57f){
					//横版二联单
					//左边距
					_nMargin=(ushort)(pgSetup.PageMargin.fLeft*11.8f-0.5f);
					if(pgSetup.HasHoleOrSpace==true){	//有打孔或留边
						ushort nHole=0;
						// In the two-part landscape case, a right-middle, side-other or all-sides
						// layout adds the width whatever the hole style.
						if(pgSetup.HoleLayout==HoleLayouts.Left||
							pgSetup.HoleLayout==HoleLayouts.LeftRight||
							pgSetup.HoleLayout==HoleLayouts.TBLR){	//右中
							nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
						}
						_nMargin+=nHole;
					}
				}else{
					//上边距
					_nMargin=(ushort)(pgSetup.PageMargin.fTop*11.8f-0.5f);
					if(pgSetup.HasHoleOrSpace==true){	//有打孔或留边
						ushort nHole=0;
						// Other multi-part pages measure from the top. Landscape still needs style
						// and layout to match, while portrait takes any top or all-sides layout.
						if(pgSetup.PageDirection==true){		//横版
							if(pgSetup.HoleStyle==HoleStyles.Single){ //按个数
								if(pgSetup.HoleLayout==HoleLayouts.Top){//上中
									nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
								}
							}else if(pgSetup.HoleStyle==HoleStyles.Double){//按距离
								if(pgSetup.HoleLayout==HoleLayouts.TopBottom){//用户指定
									nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
								}
							}
						}else{		//竖版
							if(pgSetup.HoleLayout==HoleLayouts.Top||
								pgSetup.HoleLayout==HoleLayouts.TopBottom||
								pgSetup.HoleLayout==HoleLayouts.TBLR){	//上
								nHole=(ushort)(pgSetup.HoleOrSpaceWidth*11.8f+0.5f);
							}
						}
						_nMargin+=nHole;
					}
				}
			}
			_nSpace = 0;
		}

		/// <summary>
		/// 计算页面控制信息
		/// </summary>
		/// <param name="pgSetup"></param>
		private void CalculatePageInfo(PGDatas pgSetup){
			// PageSize comes from GetRealPageSizeInMM, while the multi-part case test and the
			// continuous column counts use GetPageSizeInMM.
			SizeF tSize = pgSetup.GetRealPageSizeInMM();
			if(pgSetup.SubPageCount==1){		//只有一联
				//页面宽
				_pgInfo.PageSize.Width=(int)(tSize.Width*11.8f+0.5f);
				// Only the dimension across the head is capped at 672 dots: width for portrait,
				// height for landscape. The feed dimension stays uncapped.
				if ((_pgInfo.PageSize.Width>672)&&(pgSetup.PageDirection == false)){
					_pgInfo.PageSize.Width=672;
				}
				//页面高
				_pgInfo.PageSize.Height=(int)(tSize.Height*11.8f+0.5f);
				if ((_pgInfo.PageSize.Height>672)&&(pgSetup.PageDirection == true)){
					_pgInfo.PageSize.Height=672;
				}

				// ColumnCount counts columns along the feed: the sheet's feed dimension, or
				// PageSize.Length for continuous material, with 84 of buffer per column. For
				// example, a 50 x 80 mm portrait sheet gives width 590, height 944, ColumnCount
				// 944 and BufferSize 79296.
				if(pgSetup.PageDirection==true){		//横版
					if(pgSetup.MaterialType==MaterialTypes.ContinuumLabel){//连续带
						_pgInfo.ColumnCount=(int)(pgSetup.PageSize.Length*11.8f+0.5f);
					}else{					//单张纸
						_pgInfo.ColumnCount=_pgInfo.PageSize.Width;
					}
					_pgInfo.BufferSize=_pgInfo.ColumnCount*84;

					//页面左边距(打印时的偏移)
					_pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Height,pgSetup);
				}else{		//竖版
					if(pgSetup.MaterialType==MaterialTypes.ContinuumLabel){//连续带
						_pgInfo.ColumnCount=(int)(pgSetup.PageSize.Length*11.8f+0.5f);
					}else{					//单张纸
						_pgInfo.ColumnCount=_pgInfo.PageSize.Height;
					}
					_pgInfo.BufferSize=_pgInfo.ColumnCount*84;

					//页面左边距(打印时的偏移)
					_pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Width,pgSetup);
				}
				// The offset is never left negative.
				if(_pgInfo.Adjust<0){
					_pgInfo.Adjust=0;
				}
				//增加补齐数据
				if(pgSetup.MaterialType==MaterialTypes.ContinuumLabel){//连续带
					// Continuous jobs get three extra columns and their buffer space after
					// BufferSize is set, so CalculatePrintInfo counts frames with them included.
					_pgInfo.ColumnCount+=3;
					_pgInfo.BufferSize+=(84*3);       
				}
				//线列数
				if(pgSetup.PageDirection==true){		//横版
					// PointPerLine is the dimension across the head, the same value passed to
					// GetAdjustValue.
					_pgInfo.PointPerLine=_pgInfo.PageSize.Height;
				}else{		//竖版
					_pgInfo.PointPerLine=_pgInfo.PageSize.Width;
				}
			}else{		//多联单
			// On multi-part pages, tSize (the real size) sets PageSize, while tSize2 drives the
			// case test and the continuous column count.
			SizeF tSize2 = pgSetup.GetPageSizeInMM();
			float tfHeight=tSize2.Height;
			float tfVMargin = pgSetup.PageMargin.fTop+pgSetup.PageMargin.fBottom;
				if (pgSetup.PageDirection == true && 
					pgSetup.SubPageCount == 2 &&
					tfHeight <= 80f &&
					tfHeight - tfVMargin <= 57f){
					//横版二联单
					//页面宽
					_pgInfo.PageSize.Width=(int)(tSize.Width*11.8f+0.5f);
					//页面高
					_pgInfo.PageSize.Height=(int)(tSize.Height*11.8f+0.5f);
					// In the two-part landscape case only the height is capped and the width is
					// the feed length; in the other case only the width is capped and the height
					// is the feed length.
					if ((_pgInfo.PageSize.Height>672)){
						_pgInfo.PageSize.Height=672;
					}
				
					if(pgSetup.MaterialType==MaterialTypes.ContinuumLabel){//连续带
						_pgInfo.ColumnCount=(int)(tSize2.Width*11.8f+0.5f);
					}else{					//单张纸
						_pgInfo.ColumnCount=_pgInfo.PageSize.Width;
					}
					_pgInfo.BufferSize=_pgInfo.ColumnCount*84;

					//页面左边距(打印时的偏移)
					_pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Height,pgSetup);

					//线列数
					_pgInfo.PointPerLine=_pgInfo.PageSize.Height;
				}else{
					//页面宽
					_pgInfo.PageSize.Width=(int)(tSize.Width*11.8f+0.5f);
					if ((_pgInfo.PageSize.Width>672)){
						_pgInfo.PageSize.Width=672;
					}
					//页面高
					_pgInfo.PageSize.Height=(int)(tSize.Height*11.8f+0.5f);
				
					if(pgSetup.MaterialType==MaterialTypes.ContinuumLabel){//连续带
						_pgInfo.ColumnCount=(int)(pgSetup.GetPageSizeInMM().Height*11.8f+0.5f);
					}else{					//单张纸
						_pgInfo.ColumnCount=_pgInfo.PageSize.Height;
					}
					_pgInfo.BufferSize=_pgInfo.ColumnCount*84;

					//页面左边距(打印时的偏移)
					_pgInfo.Adjust = GetAdjustValue(_pgInfo.PageSize.Width,pgSetup);
					//线列数
					_pgInfo.PointPerLine=_pgInfo.PageSize.Width;
				}
				if(_pgInfo.Adjust<0){
					_pgInfo.Adjust=0;
				}
				//增加补齐数据
				if(pgSetup.MaterialType==MaterialTypes.ContinuumLabel){//连续带
					_pgInfo.ColumnCount+=3;
					_pgInfo.BufferSize+=(84*3);
				}
			}
		}
		/// <summary>
		/// Returns the print offset in dots for a page whose size across the head is
		/// nWidthForPrint, placed within 672 dots. The narrow-paper branches centre the nominal
		/// paper width and add the leading margin. Wider pages split the free width nRemain
		/// according to the difference between the two margins across the head.
		/// </summary>
		private int GetAdjustValue(int nWidthForPrint,PGDatas pgSetup){
		// A page that already fills 672 dots or more gets no offset.
		if (nWidthForPrint>=672) return 0;
			int nAdjust=0;
			if(pgSetup.SubPageCount==1){	//一联
				if(pgSetup.PageSize.Width<=57f){		//肯定是窄面连纸
					if(pgSetup.PageDirection==true){	//横版
						//打印机偏移(一半的偏移加上左边距)
						nAdjust = (int)((672f - pgSetup.PageSize.Width*11.8f)/2f + pgSetup.PageMargin.fTop*11.8f+0.5f);
						if(pgSetup.HasHoleOrSpace){
							if(pgSetup.HoleLayout==HoleLayouts.Top||
								pgSetup.HoleLayout==HoleLayouts.TopBottom||
								pgSetup.HoleLayout==HoleLayouts.TBLR){	//上
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
							}
						}
					}else{								//竖版
						//打印机偏移(一半的偏移加上上边距)
						nAdjust = (int)((672f - pgSetup.PageSize.Width*11.8f)/2f + pgSetup.PageMargin.fRight*11.8f+0.5f);
						if(pgSetup.HasHoleOrSpace){
							if(pgSetup.HoleLayout==HoleLayouts.Right||
								pgSetup.HoleLayout==HoleLayouts.LeftRight||
								pgSetup.HoleLayout==HoleLayouts.TBLR){	//左
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
							}
						}
					}
				}else{		//不可能是窄面连纸
					// Example: nRemain = 82 and equal margins give 41. Top 3 mm and bottom 1 mm
					// give nDiff = (int)23.6 = 23 and (82 + 23)/2 = 52; the reverse gives (82 -
					// 23)/2 = 29. A difference of nRemain or more pins the offset to nRemain or to
					// 0.
					int nRemain = 672 - nWidthForPrint; //剩余宽度
					if(pgSetup.PageDirection==true){	//横版
						if(pgSetup.PageMargin.fTop==pgSetup.PageMargin.fBottom){
							//如果左右边距相等
							nAdjust=nRemain/2;
						}else{
							float fDiff = pgSetup.PageMargin.fTop-pgSetup.PageMargin.fBottom;
							if(fDiff>0){//左边距大于右边距
								int nDiff = (int)(fDiff*11.8f);
								if(nDiff>=nRemain){
									nAdjust=nRemain;
								}else{
									nAdjust=(nRemain+nDiff)/2;
								}
							}else{
								int nDiff = (int)(System.Math.Abs(fDiff)*11.8f);
								if(nDiff>=nRemain){
									nAdjust=0;
								}else{
									nAdjust=(nRemain-nDiff)/2;
								} 
							}
						}
						if(pgSetup.HasHoleOrSpace){
							if(pgSetup.HoleLayout==HoleLayouts.Top||
								pgSetup.HoleLayout==HoleLayouts.TopBottom||
								pgSetup.HoleLayout==HoleLayouts.TBLR){	//上
								// Capping at nRemain keeps the offset plus nWidthForPrint at or
								// below 672.
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
								if(nAdjust>nRemain){
									nAdjust=nRemain;
								}
							}
						}
					}else{								//竖版
						if(pgSetup.PageMargin.fLeft==pgSetup.PageMargin.fRight){
							//如果左右边距相等
							nAdjust=nRemain/2;
						}else{
							// Portrait follows the landscape logic, but takes right minus left
							// margin and adds holes only for left-side layouts.
							float fDiff = pgSetup.PageMargin.fRight-pgSetup.PageMargin.fLeft;
							if(fDiff>0){//左边距大于右边距
								int nDiff = (int)(fDiff*11.8f);
								if(nDiff>=nRemain){
									nAdjust=nRemain;
								}else{
									nAdjust=(nRemain+nDiff)/2;
								}
							}else{
								int nDiff = (int)(System.Math.Abs(fDiff)*11.8f);
								if(nDiff>=nRemain){
									nAdjust=0;
								}else{
									nAdjust=(nRemain-nDiff)/2;
								} 
							}
						}
						if(pgSetup.HasHoleOrSpace){
							if(pgSetup.HoleLayout==HoleLayouts.Right||
								pgSetup.HoleLayout==HoleLayouts.LeftRight||
								pgSetup.HoleLayout==HoleLayouts.TBLR){	//左
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
								if(nAdjust>nRemain){
									nAdjust=nRemain;
								}
							}
						}
					}
				}
			}else{
				// Multi-part pages repeat the one-part logic. The two-part landscape case uses
				// page height as the narrow length together with the top margin; every other case
				// uses page width and the right margin. The narrow test here is strictly below 57
				// mm, while the one-part test allows 57 mm itself.
				SizeF tSize = pgSetup.GetPageSizeInMM();
				float tfHeight=tSize.Height;
				float tfVMargin = pgSetup.PageMargin.fTop+pgSetup.PageMargin.fBottom;
				if (pgSetup.PageDirection == true && 
					pgSetup.SubPageCount == 2 &&
					tfHeight <= 80f &&
					tfHeight - tfVMargin <= 57f){
					float fLength = pgSetup.GetPageSizeInMM().Height;
					if(fLength<57f){		//肯定是窄面连纸
						//打印机偏移(一半的偏移加上左边距)
						nAdjust = (int)((672f - fLength*11.8f)/2f + pgSetup.PageMargin.fTop*11.8f+0.5f);
						if(pgSetup.HasHoleOrSpace){
						if(pgSetup.HoleLayout==HoleLayouts.Top||
							pgSetup.HoleLayout==HoleLayouts.TopBottom||
							pgSetup.HoleLayout==HoleLayouts.TBLR){	//上
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
							}
						}
					}else{		//不可能是窄面连纸
						int nRemain = 672 - nWidthForPrint; //剩余宽度
						if(pgSetup.PageMargin.fTop==pgSetup.PageMargin.fBottom){
							//如果左右边距相等
							nAdjust=nRemain/2;
						}else{
							float fDiff = pgSetup.PageMargin.fTop-pgSetup.PageMargin.fBottom;
							if(fDiff>0){//左边距大于右边距
								int nDiff = (int)(fDiff*11.8f);
								if(nDiff>=nRemain){
									nAdjust=nRemain;
								}else{
									nAdjust=(nRemain+nDiff)/2;
								}
							}else{
								int nDiff = (int)(System.Math.Abs(fDiff)*11.8f);
								if(nDiff>=nRemain){
									nAdjust=0;
								}else{
									nAdjust=(nRemain-nDiff)/2;
								} 
							}
						}
						if(pgSetup.HasHoleOrSpace){
						if(pgSetup.HoleLayout==HoleLayouts.Top||
							pgSetup.HoleLayout==HoleLayouts.TopBottom||
							pgSetup.HoleLayout==HoleLayouts.TBLR){	//上
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
								if(nAdjust>nRemain){
									nAdjust=nRemain;
								}
							}
						}
					}
				}else{
					float fLength = pgSetup.GetPageSizeInMM().Width;
					if(fLength<57f){		//肯定是窄面连纸
						//打印机偏移(一半的偏移加上上边距)
						nAdjust = (int)((672f - fLength*11.8f)/2f + pgSetup.PageMargin.fRight*11.8f+0.5f);
						if(pgSetup.HasHoleOrSpace){
							if(pgSetup.HoleLayout==HoleLayouts.Right||
								pgSetup.HoleLayout==HoleLayouts.LeftRight||
								pgSetup.HoleLayout==HoleLayouts.TBLR){	//左
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
							}
						}
					}else{								//不可能是窄面连纸
						int nRemain = 672 - nWidthForPrint; //剩余宽度
						if(pgSetup.PageMargin.fLeft==pgSetup.PageMargin.fRight){
						//	如果左右边距相等
							nAdjust=nRemain/2;
						}else{
							float fDiff = pgSetup.PageMargin.fRight-pgSetup.PageMargin.fLeft;
							if(fDiff>0){//左边距大于右边距
								int nDiff = (int)(fDiff*11.8f);
								if(nDiff>=nRemain){
									nAdjust=nRemain;
								}else{
									nAdjust=(nRemain+nDiff)/2;
								}
							}else{
								int nDiff = (int)(System.Math.Abs(fDiff)*11.8f);
								if(nDiff>=nRemain){
									nAdjust=0;
								}else{
									nAdjust=(nRemain-nDiff)/2;
								} 
							}
						}
						if(pgSetup.HasHoleOrSpace){
						if(pgSetup.HoleLayout==HoleLayouts.Right||
							pgSetup.HoleLayout==HoleLayouts.LeftRight||
							pgSetup.HoleLayout==HoleLayouts.TBLR){	//左
								nAdjust+=(int)(pgSetup.HoleOrSpaceWidth*11.8f);
								if(nAdjust>nRemain){
									nAdjust=nRemain;
								}
							}
						}
					}
				}
			}
			return nAdjust;
		}

		/// <summary>
		/// 计算打印控制信息
		/// </summary>
		/// <param name="ptSetup">打印设置</param>
		private void CalculatePrintInfo(PTDatas ptSetup){
			// The job keeps the setup's own ArrayList object, so PageIndexs reflects later changes
			// made to that list.
			_aPageIndexs=ptSetup.PageIndexs;
			// Example: 3 pages and 2 copies give 6; with HasSN set and Count 10 they give 60.
			if(ptSetup.HasSN==false){	//不是量产
				_nPagesCount=_aPageIndexs.Count*ptSetup.Copy;
			}else{						//量产打印
				_nPagesCount=_aPageIndexs.Count*ptSetup.Copy* ptSetup.Count;
			}
			// Frames are BufferSize / 504 rounded up, and buffer loads are frames / 520 rounded
			// up. BufferSize 79296 gives 157 full frames plus 168 bytes, so 158 frames and 1 load;
			// 1041 frames would need (1041 + 519) / 520 = 3 loads. A BufferSize of 0 gives 0 of
			// each.
			_nFrameCnt = _pgInfo.BufferSize/FRAME_DATA_SIZE;
			if(_pgInfo.BufferSize%FRAME_DATA_SIZE!=0){
				_nFrameCnt ++;
			}
			//需要打印的缓冲区次数(向上取整)
			_nBufNeeded = (_nFrameCnt+MAX_FRAME_CNT-1)/MAX_FRAME_CNT; 
		}
	}
	//print info
	public class PRT_FLAG{
		/// <summary>
		/// SystemState
		/// </summary>
		public ushort StaReg;
		/// <summary>
		/// SystemStat1
		/// </summary>
		public ushort mStaReg;
		/// <summary>
		/// SystemState2
		/// </summary>
		public ushort fStaReg;
		/// <summary>
		/// number page printed
		/// </summary>
		public ushort pPageCnt;
		/// <summary>
		/// must be 11 send data1
		/// </summary>
		public short SendData;
		/// <summary>
		/// frame number send data 3
		/// </summary>
		public byte FrameNo;
		/// <summary>
		/// hanlde to target drive (0x55)
		/// </summary>
		public IntPtr hDev;
		/// <summary>
		/// rap width (bx 38 =608)
		/// </summary>
		public byte Mat;
		/// <summary>
		/// rap direct (bx 02 =002b or 00=00b)
		/// </summary>
		public byte Nodu;
		/// <summary>
		/// lef margin
		/// </summary>
		public ushort Margin;
		/// <summary>
		/// ib space
		/// </summary>
		public float Space;
		/// <summary>
		/// dot allow for print
		/// </summary>
		public ushort PageLen;
		/// <summary>
		/// current print buffer
		/// </summary>
		public byte PrtBuf;
		/// <summary>
		/// number of buff compile to print
		/// </summary>
		public int TotalFram;
		/// <summary>
		/// value to bring out in position 26 when pint process
		/// </summary>
		public byte RibSta;
		/// <summary>
		/// al=50 ,bl =12 (al=bl=don't care in print process)
		/// </summary>
		public byte RibH;
		/// <summary>
		/// al=50 ,bl =12 (al=bl=don't care in print process)
		/// </summary>
		public byte RibL;
		/// <summary>
		/// stop print flag (the combobox "stop print " select =1 or 0)
		/// </summary>
		public bool PrtStop;
		public bool UsbOpen;
		/// <summary>
		/// frame pointer value in 1-512
		/// </summary>
		public ushort FramePtr;
		/// <summary>
		/// number of line in all frame
		/// </summary>
		public ushort LineQu;
		/// <summary>
		/// last frame in the buff flag
		/// </summary>
		public byte EndFram;
		public bool kuangPap;
		/// <summary>
		/// Error return code
		/// </summary>
		public int ErrorMa;
		/// <summary>
		/// indicate the page currently  print
		/// </summary>
		public ushort PagePtr;
		/// <summary>
		/// number page for print
		/// </summary>
		public ushort PageCont;
		/// <summary>
		/// bottom blank
		/// </summary>
		public float SpaceRemain;


		/// <summary>
		/// Refresh
		/// </summary>
		/// <param name="bRead"></param>
		public void Refresh(byte[] bRead){
			//mStaReg
			mStaReg=bRead[1];
			// Each value is read low byte first: the high byte is loaded, shifted up and then the
			// low byte added. Bytes 0-1 become mStaReg, 2-3 fStaReg, 4-5 pPageCnt and 6-7
			// SendData, so 0x34 then 0x12 gives 0x1234. The array needs at least 8 bytes, since
			// nothing here catches an index error, and StaReg and all other fields are left
			// untouched.
			mStaReg<<=8;
			mStaReg+=bRead[0];
			//fStaReg
			fStaReg=bRead[3];
			fStaReg<<=8;
			fStaReg+=bRead[2];
			//pPageCnt
			pPageCnt=bRead[5];
			pPageCnt<<=8;
			pPageCnt+=bRead[4];
			//SendData
			SendData=bRead[7];
			SendData<<=8;
			SendData+=bRead[6];
		}
	}
	//printer state bean
	public class PRINTER_FLAG{
		public ushort SystemState;
		public byte FrameNum; 
		public ushort CheckSum; 
		public byte RibbonUsed; 
		public byte RibbonState; 
		public byte TPHType; 
		public void Refresh(byte[] b){
			// SystemState (bytes 0-1) and CheckSum (bytes 3-4) are read low byte first; bytes 2,
			// 5, 6 and 7 are single fields. Any exception, such as an array shorter than 8 bytes,
			// is shown in a message box and then rethrown. Fields read before the failing index keep
			// their new values and the rest keep their old ones.
			try{
				SystemState=b[1];
				SystemState<<=8;
				SystemState+=b[0];
				FrameNum=b[2];
				CheckSum=b[4];
				CheckSum<<=8;
				CheckSum+=b[3];
				RibbonUsed=b[5];
				RibbonState=b[6];
				TPHType=b[7];
			}catch(Exception ee){
				System.Windows.Forms.MessageBox.Show(ee.Message);
				throw;
			}
		}
	}
	//print contrl thread bean
	public class PrintingControl{
		//pirvate only in PRINT
		public int CurrentFrame;	//帧
		public int FrameTransferred;//传送的帧
		public int FrameLeft;		//剩余帧
		public int ColumnLeft;		//剩余列
		public int ErrorCode;		//调试代码
		public bool PrintingStarted;//打印标记
		public bool HalfCutStarted;	//半切开始标志
		public bool FullCutStarted;	//全切开始标志
		//in PG and PRINT 
		public ushort CheckSum;
		public int CurrentBuf;//当前buffer
		public bool Buf1Valid;//1buffer有效标志
		public bool Buf2Valid;//2buffer有效标志
		/// <summary>
		/// DevHandle starts at -1 until a handle is assigned; Clone copies the handle value, so
		/// both objects refer to the same device.
		/// </summary>
		public IntPtr DevHandle=new IntPtr(-1);	//handle to drive

		public int BufWaitForPrint;//strBufstatus.isDataReady==true
		//in form and print
		public int Copy;		//单张打印份数
		public int SNCount;		//量产打印份数
		public int PagePrinted;	//已打印页数	
		public int CurrentPage;	//当前打印的页面内部页码
		public int CurrentSubPage;//当前打印的联
		//transform the error code to description
		public static string FormatMessage( int nError){
			string str="";
			// str starts empty and is returned as UsbCtrlFunc.FormatMessage leaves it, with fixed
			// flags and a language id from MAKELANGID(0, 1).
			PrintSetup.UsbCtrlFunc.FormatMessage(0x1000|0x0200|0x0100, new IntPtr(0), nError,PrintSetup.UsbCtrlFunc.MAKELANGID(0, 1),ref str,0,0);
			return str;
		}
		//copy
		public PrintingControl Clone()
		{
			// Copies every field except HalfCutStarted and FullCutStarted, which stay false in the
			// copy. Every field is a value type or IntPtr, so the copy shares no mutable object
			// with the original.
			PrintingControl ret =new PrintingControl();
			ret.Buf1Valid=Buf1Valid;
			ret.Buf2Valid=Buf2Valid;
			ret.BufWaitForPrint=BufWaitForPrint;
			ret.CheckSum=CheckSum;
			ret.ColumnLeft=ColumnLeft;
			ret.Copy=Copy;
			ret.CurrentBuf=CurrentBuf;
			ret.CurrentFrame=CurrentFrame;
			ret.CurrentPage=CurrentPage;
			ret.CurrentSubPage=CurrentSubPage;
			ret.DevHandle=DevHandle;
			ret.ErrorCode=ErrorCode;
			ret.FrameLeft=FrameLeft;
			ret.FrameTransferred=FrameTransferred;
			ret.PagePrinted=PagePrinted;
			ret.PrintingStarted=PrintingStarted;
			ret.SNCount=SNCount;
			return ret;
		}
	}
}
