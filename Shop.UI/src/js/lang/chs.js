/* Texts of the member pages in Chinese, loaded by shopMember/memberDeposit.aspx; the pages need none yet. */
