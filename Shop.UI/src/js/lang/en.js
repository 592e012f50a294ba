/* Texts of the member pages in English, loaded by shopMember/memberDeposit.aspx; the pages need none yet. */
